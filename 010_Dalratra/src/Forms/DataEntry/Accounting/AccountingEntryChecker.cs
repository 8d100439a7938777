/*
 * Keeps per-account balance records with check timestamps, and a lock flag read from the Control
 * table and refreshed once its timestamp is old enough.
 */
using System;
using System.Collections.Generic;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Accounting
{
    public struct BalanceDetails
    {
        public string Account;
        public Double Balance;
        public DateTime? LastReconciliation;
        public DateTime LastCheck;
        public bool AsCredit;

        /// <summary>
        /// ToOADate counts days, so this is true once more than 0.0002 days (about 17.3 seconds)
        /// have passed since LastCheck.
        /// </summary>
        public bool NeedCheck { get { return DateTime.Now.ToOADate() - LastCheck.ToOADate() > 0.0002; } }

        public BalanceDetails(string Acc, Double Blnc, bool AsCr) { Account = Acc; Balance = Blnc; AsCredit = AsCr; LastCheck = DateTime.Now; LastReconciliation = DateTime.Now; }
    }


    public class AccountingEntryChecker
    {
        private DateTime LastCheck;
        private bool AskLastCheck;
        private List<BalanceDetails> Balances;

        public AccountingEntryChecker()
        {
            // The flag counts as set until the query first runs.
            AskLastCheck = true;
            // Starting at today's midnight means any GetLockDate call after 00:01:26 queries at
            // once.
            LastCheck = DateTime.Now.Date;
            Balances = new List<BalanceDetails>();
        }

        private bool GetLockDate()
        {
            // 0.001 days is 86.4 seconds; any positive Payout_Lock sets the flag.
            if (DateTime.Now.ToOADate() - LastCheck.ToOADate() > 0.001)
                AskLastCheck = Dalratra.Classes.Functions.GetNumber("Select Payout_Lock From Control Where Code = 1") > 0;
            return AskLastCheck;
        }


        private double GetLiveBalance(string c)
        {
            // Trimmed so the case-sensitive Equals match against stored Account values ignores
            // padding.
            c = c.Trim();
            foreach (BalanceDetails cnt in Balances)
	        {
                if (c.Equals(cnt.Account))
                {
                }
	        }

            Balances.Add(new BalanceDetails());

            return 0;
        }

        public bool AllowValue(string Ac, Double Vlu, bool AsCredit)
        {
            return true;
        }
    }
}
