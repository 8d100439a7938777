/*
 * Exposes images and icons embedded in the assembly as typed static properties, so forms can ask
 * for a Bitmap or Icon by property instead of by string key. Every property goes through one
 * lazily built ResourceManager and passes the shared resourceCulture, so setting Culture once
 * changes which localized entry all later reads return. Each getter asks GetObject for its key and
 * casts the result. A missing key therefore yields null, and an entry of a different type throws
 * InvalidCastException. No call order is needed, because the first property read creates the
 * manager.
 */
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Globalization;


namespace Dalratra.Classes
{
    /// <summary>
    /// DebuggerNonUserCode makes the debugger step over these getters, so a break inside a caller
    /// does not land in the resource lookups below.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    class ProgramIcons
    {

        /// <summary>
        /// Cached manager, null until the first read of the ResourceManager property. Every typed
        /// property in the class reads through this one instance.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Culture passed to every GetObject call. It starts as null, which makes ResourceManager
        /// resolve against the current thread's CurrentUICulture at each lookup instead of a fixed
        /// culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// All members are static, so an instance of this class gives access to nothing and the
        /// body is empty. The attribute only silences the analysis rule about private code that is
        /// never called.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ProgramIcons()
        {
        }
        /// <summary>
        /// Returns the single cached manager and builds it on first access, so no setup call is
        /// needed before reading any image property.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // ReferenceEquals compares the field to null directly, so any equality operator
                // defined on ResourceManager plays no part. If two threads arrive here together,
                // each may build its own manager and the later assignment is the one kept.
                if ((object.ReferenceEquals(resourceMan, null)))
                {
                    // The manager searches the assembly that holds ProgramIcons for resources
                    // under the fixed base name given here. That text does not follow this class's
                    // namespace, so moving or renaming the class leaves lookups unchanged. Editing
                    // the string means it must still match the embedded resource name, or the
                    // first GetObject call throws MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MiniXtra.Xtra.Classes.ProgramIcons", typeof(ProgramIcons).Assembly);
                    // Nothing in this class ever sets the field back to null, so the base name and
                    // assembly chosen above hold for the rest of the process.
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Overrides the culture used by every property read from now on. Because the field is
        /// static, a value set by one form affects all callers, not only the one that set it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                // Assigning null restores per-call use of CurrentUICulture. Assigning, for
                // example, fr-FR makes lookups try the fr-FR satellite, then fr, then the neutral
                // resources.
                resourceCulture = value;
            }
        }

        /// <summary>
        /// One of only two properties here that return an Icon rather than a Bitmap, so the stored
        /// entry must be an icon for the cast to succeed.
        /// </summary>
        internal static System.Drawing.Icon GarlaTro
        {
            get
            {
                // With resourceCulture null and a UI culture of de-DE, the manager looks for
                // "GarlaTro" in de-DE, then de, then the neutral set, and returns the first match.
                object obj = ResourceManager.GetObject("GarlaTro", resourceCulture);
                // A missing key gives null, and casting null to Icon gives null too, so callers
                // see no exception. An entry of the wrong type, by contrast, throws here.
                return ((System.Drawing.Icon)(obj));
            }
        }

        /// <summary>
        /// From here on, each property repeats the same lookup with its own key and a Bitmap cast.
        /// Only the key string decides which entry is read, not the property name.
        /// </summary>
        internal static System.Drawing.Bitmap BtBackColor
        {
            get
            {
                // The key must match the resource entry name exactly as stored. ResourceManager
                // compares names case-sensitively unless IgnoreCase is set, and this class never
                // sets it.
                object obj = ResourceManager.GetObject("BtBackColor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap BtDelete
        {
            get
            {
                // A renamed or removed entry does not break the build. This getter simply returns
                // null at run time, so a control given this image shows nothing.
                object obj = ResourceManager.GetObject("BtDelete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap BTDesign
        {
            get
            {
                // The key keeps the same capitalization as the property, "BTDesign". A resource
                // entry spelled "BtDesign" would not be found under the default case-sensitive
                // lookup.
                object obj = ResourceManager.GetObject("BTDesign", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap BtImport
        {
            get
            {
                object obj = ResourceManager.GetObject("BtImport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap BtNew
        {
            get
            {
                // Each read calls GetObject again, with no caching in this class beyond the
                // manager itself. Code that reads the property in a loop repeats the lookup every
                // time.
                object obj = ResourceManager.GetObject("BtNew", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap BtNext
        {
            get
            {
                // BtNext and BtPrev, below, are independent entries. Swapping their key strings
                // would swap the images without any error.
                object obj = ResourceManager.GetObject("BtNext", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap BtPrev
        {
            get
            {
                object obj = ResourceManager.GetObject("BtPrev", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap BtPrint
        {
            get
            {
                object obj = ResourceManager.GetObject("BtPrint", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap BtReafresh
        {
            get
            {
                // The property and its key share the spelling "BtReafresh", so renaming the
                // property alone leaves the lookup unchanged.
                object obj = ResourceManager.GetObject("BtReafresh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap BtSave
        {
            get
            {
                // BtSave, BtSaveN and BtSaveNAS each read their own entry. Changing one key does
                // not affect the other two.
                object obj = ResourceManager.GetObject("BtSave", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap BtSaveN
        {
            get
            {
                object obj = ResourceManager.GetObject("BtSaveN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap BtSaveNAS
        {
            get
            {
                object obj = ResourceManager.GetObject("BtSaveNAS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CardsAccount
        {
            get
            {
                // The Cards* properties that follow all use the same pattern. The key string is
                // the only thing that varies between them.
                object obj = ResourceManager.GetObject("CardsAccount", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CardsAgents
        {
            get
            {
                object obj = ResourceManager.GetObject("CardsAgents", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CardsAgentsGroups
        {
            get
            {
                object obj = ResourceManager.GetObject("CardsAgentsGroups", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CardsBranches
        {
            get
            {
                object obj = ResourceManager.GetObject("CardsBranches", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CardsClosingAccount
        {
            get
            {
                object obj = ResourceManager.GetObject("CardsClosingAccount", resourceCulture);
                // A culture-specific satellite can supply a different image under this same key,
                // and it wins over the neutral one when resourceCulture or the UI culture matches
                // it.
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CardsCostCentes
        {
            get
            {
                // The key keeps the spelling "CardsCostCentes". The stored entry must use exactly
                // this name for the getter to return a bitmap.
                object obj = ResourceManager.GetObject("CardsCostCentes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CardsCurrencies
        {
            get
            {
                object obj = ResourceManager.GetObject("CardsCurrencies", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CardsGroups
        {
            get
            {
                object obj = ResourceManager.GetObject("CardsGroups", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CardsItems
        {
            get
            {
                object obj = ResourceManager.GetObject("CardsItems", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CardsProjects
        {
            get
            {
                object obj = ResourceManager.GetObject("CardsProjects", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CardsStores
        {
            get
            {
                object obj = ResourceManager.GetObject("CardsStores", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Contract
        {
            get
            {
                object obj = ResourceManager.GetObject("Contract", resourceCulture);
                // Contract and ContractS differ only in the trailing capital S of their keys, so
                // each needs its own entry in the resources.
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ContractS
        {
            get
            {
                object obj = ResourceManager.GetObject("ContractS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ContractsAdministration
        {
            get
            {
                object obj = ResourceManager.GetObject("ContractsAdministration", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CreditCards
        {
            get
            {
                object obj = ResourceManager.GetObject("CreditCards", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DueNotePaper
        {
            get
            {
                object obj = ResourceManager.GetObject("DueNotePaper", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Entry
        {
            get
            {
                object obj = ResourceManager.GetObject("Entry", resourceCulture);
                // If the stored entry under "Entry" were an Icon rather than a Bitmap, this cast
                // would throw InvalidCastException instead of returning null.
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Events
        {
            get
            {
                object obj = ResourceManager.GetObject("Events", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap FnOperation
        {
            get
            {
                object obj = ResourceManager.GetObject("FnOperation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ItemsGuide
        {
            get
            {
                object obj = ResourceManager.GetObject("ItemsGuide", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ManafctureModel
        {
            get
            {
                // The key text is "ManafctureModel", spelled as shown. The entry must carry that
                // exact name.
                object obj = ResourceManager.GetObject("ManafctureModel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ManagmentBills
        {
            get
            {
                object obj = ResourceManager.GetObject("ManagmentBills", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ManagmentBorrowBills
        {
            get
            {
                object obj = ResourceManager.GetObject("ManagmentBorrowBills", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ManagmentEntries
        {
            get
            {
                object obj = ResourceManager.GetObject("ManagmentEntries", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap managmentNotePaper
        {
            get
            {
                // This key starts with a lowercase "m", unlike the other Managment keys, and the
                // lookup stays case-sensitive.
                object obj = ResourceManager.GetObject("managmentNotePaper", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ManagmentPaymentInterval
        {
            get
            {
                object obj = ResourceManager.GetObject("ManagmentPaymentInterval", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ManagmentPointOfSale
        {
            get
            {
                object obj = ResourceManager.GetObject("ManagmentPointOfSale", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ManufactureManagment
        {
            get
            {
                object obj = ResourceManager.GetObject("ManufactureManagment", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ManufaturingForm
        {
            get
            {
                // ManufaturingForm and ManufaturingFormS, below, read separate entries
                // distinguished only by the final S.
                object obj = ResourceManager.GetObject("ManufaturingForm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ManufaturingFormS
        {
            get
            {
                object obj = ResourceManager.GetObject("ManufaturingFormS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The property name and the key differ here: Picture001 reads the entry "Pic001". Renaming
        /// the entry in the resources means editing this string, not the property.
        /// </summary>
        internal static System.Drawing.Bitmap Picture001
        {
            get
            {
                object obj = ResourceManager.GetObject("Pic001", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Picture002
        {
            get
            {
                // The same mapping applies through Picture008: each PictureNNN property reads the
                // key "PicNNN" with the same three digits.
                object obj = ResourceManager.GetObject("Pic002", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Picture003
        {
            get
            {
                object obj = ResourceManager.GetObject("Pic003", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Picture004
        {
            get
            {
                object obj = ResourceManager.GetObject("Pic004", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Picture005
        {
            get
            {
                object obj = ResourceManager.GetObject("Pic005", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Picture006
        {
            get
            {
                object obj = ResourceManager.GetObject("Pic006", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Picture007
        {
            get
            {
                object obj = ResourceManager.GetObject("Pic007", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Picture008
        {
            get
            {
                object obj = ResourceManager.GetObject("Pic008", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Picture034
        {
            get
            {
                // Picture034 reads "Pic034". The numbering of these properties follows their keys
                // rather than a continuous sequence, so each property must be checked against its
                // own key string.
                object obj = ResourceManager.GetObject("Pic034", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ReportAccountMonthlyMovment
        {
            get
            {
                // Report* properties all return Bitmap. An image stored in another format still
                // works, as long as the resource deserializes to a Bitmap instance.
                object obj = ResourceManager.GetObject("ReportAccountMonthlyMovment", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ReportAccountTotals
        {
            get
            {
                object obj = ResourceManager.GetObject("ReportAccountTotals", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ReportAgentStatement
        {
            get
            {
                object obj = ResourceManager.GetObject("ReportAgentStatement", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ReportClosingAccount
        {
            get
            {
                object obj = ResourceManager.GetObject("ReportClosingAccount", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ReportContracts
        {
            get
            {
                object obj = ResourceManager.GetObject("ReportContracts", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ReportDailyActivity
        {
            get
            {
                object obj = ResourceManager.GetObject("ReportDailyActivity", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ReportGeneralLadger
        {
            get
            {
                // The key "ReportGeneralLadger" is kept exactly as written, and the entry must
                // carry that exact name.
                object obj = ResourceManager.GetObject("ReportGeneralLadger", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ReportInformations
        {
            get
            {
                object obj = ResourceManager.GetObject("ReportInformations", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ReportInventoryChicklist
        {
            get
            {
                object obj = ResourceManager.GetObject("ReportInventoryChicklist", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ReportItemActivity
        {
            get
            {
                object obj = ResourceManager.GetObject("ReportItemActivity", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ReportPrintBarcode
        {
            get
            {
                object obj = ResourceManager.GetObject("ReportPrintBarcode", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ReportProfitabilityOfBillsItems
        {
            get
            {
                object obj = ResourceManager.GetObject("ReportProfitabilityOfBillsItems", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ReportProfitablityOfSales
        {
            get
            {
                object obj = ResourceManager.GetObject("ReportProfitablityOfSales", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ReportTotalsReport
        {
            get
            {
                object obj = ResourceManager.GetObject("ReportTotalsReport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ReportTrialBalance
        {
            get
            {
                object obj = ResourceManager.GetObject("ReportTrialBalance", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ReprotGeneralJournal
        {
            get
            {
                // This key begins with "Reprot", not "Report", so a search for Report* keys in the
                // resources will not list it.
                object obj = ResourceManager.GetObject("ReprotGeneralJournal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ServiceConservancy
        {
            get
            {
                object obj = ResourceManager.GetObject("ServiceConservancy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ServiceMaintenanceSittings
        {
            get
            {
                // The Service* keys follow. A null return from any of them means the current
                // culture chain holds no entry by that name.
                object obj = ResourceManager.GetObject("ServiceMaintenanceSittings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ServiceReadyForDeliver
        {
            get
            {
                object obj = ResourceManager.GetObject("ServiceReadyForDeliver", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ServiceReceipt
        {
            get
            {
                object obj = ResourceManager.GetObject("ServiceReceipt", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ServiceReceivers
        {
            get
            {
                object obj = ResourceManager.GetObject("ServiceReceivers", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ServiceServiceTable
        {
            get
            {
                object obj = ResourceManager.GetObject("ServiceServiceTable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ServiceTechnicalsCards
        {
            get
            {
                object obj = ResourceManager.GetObject("ServiceTechnicalsCards", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap StockTransfare
        {
            get
            {
                // The key "StockTransfare" must match the stored entry name character for
                // character.
                object obj = ResourceManager.GetObject("StockTransfare", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ToolsBuildNewFinanceCycle
        {
            get
            {
                // Tools* properties each read one entry. Adding a new tool image requires both a
                // resource entry and a new property that names its key.
                object obj = ResourceManager.GetObject("ToolsBuildNewFinanceCycle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ToolsCalculator
        {
            get
            {
                object obj = ResourceManager.GetObject("ToolsCalculator", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ToolsFileOptions
        {
            get
            {
                object obj = ResourceManager.GetObject("ToolsFileOptions", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ToolsFileterms
        {
            get
            {
                // The key is spelled "ToolsFileterms" and is looked up exactly as written.
                object obj = ResourceManager.GetObject("ToolsFileterms", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ToolsMergeTwoAccounts
        {
            get
            {
                object obj = ResourceManager.GetObject("ToolsMergeTwoAccounts", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ToolsMergeTwoItems
        {
            get
            {
                object obj = ResourceManager.GetObject("ToolsMergeTwoItems", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ToolsPricingManagment
        {
            get
            {
                object obj = ResourceManager.GetObject("ToolsPricingManagment", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ToolsRefreshConnection
        {
            get
            {
                // As with every getter here, the culture used is resourceCulture when it is set,
                // otherwise the thread's CurrentUICulture at the moment of the call.
                object obj = ResourceManager.GetObject("ToolsRefreshConnection", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ToolsUpdateDatabase
        {
            get
            {
                object obj = ResourceManager.GetObject("ToolsUpdateDatabase", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ToolsUsersAdministrations
        {
            get
            {
                object obj = ResourceManager.GetObject("ToolsUsersAdministrations", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ToolsUsersGroupsAdministration
        {
            get
            {
                object obj = ResourceManager.GetObject("ToolsUsersGroupsAdministration", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TreeGuide
        {
            get
            {
                // "TreeGuide" is looked up through the same shared manager. Changing Culture
                // between two reads can return different images for this same property.
                object obj = ResourceManager.GetObject("TreeGuide", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ViewImage
        {
            get
            {
                // Last of the Bitmap properties. Only GarlaTro and Xtra are read as Icon.
                object obj = ResourceManager.GetObject("ViewImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Icon rather than Bitmap, like GarlaTro; the cast throws if the entry is replaced with a
        /// plain image.
        /// </summary>
        internal static System.Drawing.Icon Xtra
        {
            get
            {
                // The key "Xtra" is looked up with the shared culture, like every other property.
                // A missing entry returns null without raising an error.
                object obj = ResourceManager.GetObject("Xtra", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
    }
}
