/*
 * Holds raw text and a list of error messages for derived types. RecordAndThrow adds each message
 * to the list before throwing it, so the list still holds the messages after callers catch the
 * exceptions.
 */
using System;
using System.Collections.Generic;

namespace Dalratra.Errors
{
    internal class BarcodeBase
    {
        protected string rawData;
        protected List<string> errors;

        public string RawData
        {
            get{ 
                return rawData;
            }
        }

        public List<string> GetTags()
        { 
            // Returns the live list rather than a copy, so callers see messages added later.
            return errors;
        }

        public void RecordAndThrow(string message){
            
            errors.Add(message);
            throw new Exception(message);
        }

        public BarcodeBase()
        {
            rawData = "";
            errors = new List<string>();
        }
    }
}
