/*
 * Caches field info per table for one DataJobInfo. The string indexer hides the list's int
 * indexer. It returns a cached entry that is ready and matches the table key, and drops stale
 * entries that are not ready. If none matches, it builds a new entry and caches it only when it is
 * ready; otherwise it returns null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using StaticClasses;
using System.Data.SqlClient;

namespace MissionsExecuting.Classes
{
    public class TablesInfoCollection : List<FieldsInfosCollections>
    {
        DataJobInfo myDb;

        public TablesInfoCollection(DataJobInfo nDb)
            :base()
        {
            myDb = nDb;
        }

        public new FieldsInfosCollections this[string iSrc]
        {
            get
            {
                string tmpSrc = T.Trim(iSrc);
                for (int i = 0; i < Count; i++) if (this[i].TableKey == tmpSrc)
                    {
                        FieldsInfosCollections tmpFis = this[i];
                        if (tmpFis.IsReady) return tmpFis;
                        RemoveAt(i);
                        // Stepping back after RemoveAt keeps the element that moved into slot i
                        // from being skipped.
                        i--;
                    }
                FieldsInfosCollections tmp = new FieldsInfosCollections(iSrc, myDb);
                if (tmp.IsReady)
                {
                    Add(tmp);
                    return tmp; 
                }
                else
                return null;
            }
        }
    }
}
