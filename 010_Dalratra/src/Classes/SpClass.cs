/*
 * Builds this module's ribbon entries. LoadSpTools is the public entry and calls AddSpRibbonTabs,
 * which uses RibbonTools to add two tabs, each holding groups of buttons that use
 * CommandType.OpenCard. Every text comes from a StringTable.GetString2 lookup by numeric key, and
 * every image comes from SpResource or ProgramIcons. The local tab and group variables are
 * reassigned as the method runs, so each button lands in whichever group was created most
 * recently. Nothing is added when Statics.IsMiniVersion is set.
 */
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.XtraControls;

namespace Dalratra.Classes
{
    /// <summary>
    /// Static and stateless; it keeps no fields, and its members only issue RibbonTools calls.
    /// </summary>
    public static class SpClass
    {
        /// <summary>
        /// Private, so the public LoadSpTools is its only caller in this class. The whole layout is
        /// fixed in code: adding, removing or moving a button means editing, inserting or moving
        /// one call here.
        /// </summary>
        private static void AddSpRibbonTabs()
        {
            // The mini version gets none of these tabs, groups or buttons, because the method
            // returns before the first RibbonTools call.
            if (Statics.IsMiniVersion) return;
            // The same key is passed for both string arguments, so both texts come from one
            // lookup. The last argument is 7 here and 8 for the second tab, and it is the only
            // argument that differs in kind between the two tab calls.
            var tab = Dalratra.Controls.XtraControls.XtrRibbon.RibbonTools.AddRibbonTab(StringTable.StringTable.GetString2(4323212), StringTable.StringTable.GetString2(4323212), 7);
            // tab is passed by ref, so AddRibbonGroup receives the local variable itself and may
            // replace it. The returned group becomes the target for the following buttons.
            var group = Dalratra.Controls.XtraControls.XtrRibbon.RibbonTools.AddRibbonGroup(StringTable.StringTable.GetString2(51684), StringTable.StringTable.GetString2(51684), ref tab);
            // Each button call takes the current group by ref, three looked-up strings,
            // CommandType.OpenCard and an image. The buttons are added in the order of these
            // calls.
            Dalratra.Controls.XtraControls.XtrRibbon.RibbonTools.AddRibbonButton(ref group, StringTable.StringTable.GetString2(4323234), StringTable.StringTable.GetString2(4323268), StringTable.StringTable.GetString2(827782), CommandType.OpenCard, SpResource.BtMethods);
            Dalratra.Controls.XtraControls.XtrRibbon.RibbonTools.AddRibbonButton(ref group, StringTable.StringTable.GetString2(4323288), StringTable.StringTable.GetString2(827874), StringTable.StringTable.GetString2(827846), CommandType.OpenCard, ProgramIcons.TreeGuide);
            Dalratra.Controls.XtraControls.XtrRibbon.RibbonTools.AddRibbonButton(ref group, StringTable.StringTable.GetString2(4323320), StringTable.StringTable.GetString2(4323350), StringTable.StringTable.GetString2(1419792), CommandType.OpenCard, SpResource.BtArenas);
            Dalratra.Controls.XtraControls.XtrRibbon.RibbonTools.AddRibbonButton(ref group, StringTable.StringTable.GetString2(4323366), StringTable.StringTable.GetString2(800840), StringTable.StringTable.GetString2(1395100), CommandType.OpenCard, SpResource.BtStudent);
            Dalratra.Controls.XtraControls.XtrRibbon.RibbonTools.AddRibbonButton(ref group, StringTable.StringTable.GetString2(4323400), StringTable.StringTable.GetString2(1326932), StringTable.StringTable.GetString2(970196), CommandType.OpenCard, SpResource.BtTeachers);
            Dalratra.Controls.XtraControls.XtrRibbon.RibbonTools.AddRibbonButton(ref group, StringTable.StringTable.GetString2(4323434), StringTable.StringTable.GetString2(796064), StringTable.StringTable.GetString2(796064), CommandType.OpenCard, SpResource.BtCourses);
            Dalratra.Controls.XtraControls.XtrRibbon.RibbonTools.AddRibbonButton(ref group, StringTable.StringTable.GetString2(4323456), StringTable.StringTable.GetString2(798660), StringTable.StringTable.GetString2(1420030), CommandType.OpenCard, SpResource.BtJoinaCourse);
            Dalratra.Controls.XtraControls.XtrRibbon.RibbonTools.AddRibbonButton(ref group, StringTable.StringTable.GetString2(4323486), StringTable.StringTable.GetString2(4323520), StringTable.StringTable.GetString2(1394962), CommandType.OpenCard, SpResource.AddAgent);
            Dalratra.Controls.XtraControls.XtrRibbon.RibbonTools.AddRibbonButton(ref group, StringTable.StringTable.GetString2(4323552), StringTable.StringTable.GetString2(3366), StringTable.StringTable.GetString2(1216030), CommandType.OpenCard, ProgramIcons.ServiceReadyForDeliver);
            Dalratra.Controls.XtraControls.XtrRibbon.RibbonTools.AddRibbonButton(ref group, StringTable.StringTable.GetString2(4323580), StringTable.StringTable.GetString2(87432), StringTable.StringTable.GetString2(1394902), CommandType.OpenCard, ProgramIcons.ServiceReceivers);
            Dalratra.Controls.XtraControls.XtrRibbon.RibbonTools.AddRibbonButton(ref group, StringTable.StringTable.GetString2(4323612), StringTable.StringTable.GetString2(915204), StringTable.StringTable.GetString2(795918), CommandType.OpenCard, SpResource.BtImpoundmentSession);
            Dalratra.Controls.XtraControls.XtrRibbon.RibbonTools.AddRibbonButton(ref group, StringTable.StringTable.GetString2(4323656), StringTable.StringTable.GetString2(1215734), StringTable.StringTable.GetString2(1215702), CommandType.OpenCard, ProgramIcons.ReportAgentStatement);
            Dalratra.Controls.XtraControls.XtrRibbon.RibbonTools.AddRibbonButton(ref group, StringTable.StringTable.GetString2(4323692), StringTable.StringTable.GetString2(1212628), StringTable.StringTable.GetString2(1419842), CommandType.OpenCard, SpResource.BtArenas);
            Dalratra.Controls.XtraControls.XtrRibbon.RibbonTools.AddRibbonButton(ref group, StringTable.StringTable.GetString2(4323732), StringTable.StringTable.GetString2(601158), StringTable.StringTable.GetString2(1419990), CommandType.OpenCard, ProgramIcons.ServiceMaintenanceSittings);
            // Reassigning tab switches every later group to the second tab. The first tab keeps
            // the thirteen buttons added so far.
            tab = Dalratra.Controls.XtraControls.XtrRibbon.RibbonTools.AddRibbonTab(StringTable.StringTable.GetString2(4323768), StringTable.StringTable.GetString2(4323768), 8);
            // This group uses the same key, 51684, for both strings, just as the first tab's group
            // does. This gives the two tabs' first groups the same texts.
            group = Dalratra.Controls.XtraControls.XtrRibbon.RibbonTools.AddRibbonGroup(StringTable.StringTable.GetString2(51684), StringTable.StringTable.GetString2(51684), ref tab);
            Dalratra.Controls.XtraControls.XtrRibbon.RibbonTools.AddRibbonButton(ref group, StringTable.StringTable.GetString2(1419928), StringTable.StringTable.GetString2(795448), StringTable.StringTable.GetString2(1419928), CommandType.OpenCard, SpResource.BtMediaManners);
            Dalratra.Controls.XtraControls.XtrRibbon.RibbonTools.AddRibbonButton(ref group, StringTable.StringTable.GetString2(1419818), StringTable.StringTable.GetString2(3508322), StringTable.StringTable.GetString2(1419818), CommandType.OpenCard, SpResource.BtMediaTypes);
            Dalratra.Controls.XtraControls.XtrRibbon.RibbonTools.AddRibbonButton(ref group, StringTable.StringTable.GetString2(1419902), StringTable.StringTable.GetString2(485466), StringTable.StringTable.GetString2(1419902), CommandType.OpenCard, SpResource.BtCallsTopics);
            Dalratra.Controls.XtraControls.XtrRibbon.RibbonTools.AddRibbonButton(ref group, StringTable.StringTable.GetString2(1419878), StringTable.StringTable.GetString2(1618440), StringTable.StringTable.GetString2(1419878), CommandType.OpenCard, SpResource.BtCallingLog);
            Dalratra.Controls.XtraControls.XtrRibbon.RibbonTools.AddRibbonButton(ref group, StringTable.StringTable.GetString2(4323790), StringTable.StringTable.GetString2(1567576), StringTable.StringTable.GetString2(1419956), CommandType.OpenCard, SpResource.BtStudentsInterests);
            Dalratra.Controls.XtraControls.XtrRibbon.RibbonTools.AddRibbonButton(ref group, StringTable.StringTable.GetString2(4323828), StringTable.StringTable.GetString2(995006), StringTable.StringTable.GetString2(994980), CommandType.OpenCard, SpResource.BtStudentsInterests);
            // Reassigning group means only the next button goes into this second group of the
            // second tab. Unlike the other group calls, this one passes two different keys,
            // 4323858 and 22718.
            group = Dalratra.Controls.XtraControls.XtrRibbon.RibbonTools.AddRibbonGroup(StringTable.StringTable.GetString2(4323858), StringTable.StringTable.GetString2(22718), ref tab);
            // This is the only button in the second group. Its first key, 1419878, and its image,
            // BtCallingLog, match a button in the group above, while its other two strings come
            // from different keys.
            Dalratra.Controls.XtraControls.XtrRibbon.RibbonTools.AddRibbonButton(ref group, StringTable.StringTable.GetString2(1419878), StringTable.StringTable.GetString2(4323884), StringTable.StringTable.GetString2(301720), CommandType.OpenCard, SpResource.BtCallingLog);
        }

        /// <summary>
        /// Public entry point for the module's ribbon setup. It adds nothing itself and delegates
        /// all the work to AddSpRibbonTabs.
        /// </summary>
        public static void LoadSpTools()
        {
            // Both tabs come from this single call. Any mini-version check happens inside the
            // called method, not here.
            AddSpRibbonTabs();
        }
    }
}
