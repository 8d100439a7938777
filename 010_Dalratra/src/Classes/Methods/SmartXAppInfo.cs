// SmartXAppInfo: one program's record for the SmartX licence dongle, listed by SmXDeviceInfo
// (program type, web sites, mails, product name, the dongle's messages, licence date, phones) with the four PINs that open
// the dongle. It carries 010's TypeProgram, so it stands here and not in stubs/Connects. The records give no PINs and
// nothing shows how PrepareMe would make them: they stay 0, which SmXDeviceInfo.GetRegard takes as "no licence" (and the
// Connects stand-in finds no dongle anyway). No key is made.
using System;

namespace Dalratra.Classes.Methods
{
    public class SmartXAppInfo
    {
        public TypeProgram ProgramType;
        // The record's texts in the order SmXDeviceInfo lists them.
        public string[] Texts;
        public int PIN1, PIN2, PIN3, PIN4;

        public SmartXAppInfo(TypeProgram ProgramType, params string[] Texts)
        {
            this.ProgramType = ProgramType;
            this.Texts = Texts;
        }

        public string HxPIN1 { get { return Hex(PIN1); } }
        public string HxPIN2 { get { return Hex(PIN2); } }
        public string HxPIN3 { get { return Hex(PIN3); } }
        public string HxPIN4 { get { return Hex(PIN4); } }

        // As SmXDeviceInfo.Hex: the number in upper-case hexadecimal.
        private static string Hex(int n)
        {
            return Convert.ToString(n, 16).ToUpper();
        }

        // Would make the PINs of this program's dongle; nothing shows how, so it does nothing (the PINs stay 0).
        public void PrepareMe()
        {
        }
    }
}
