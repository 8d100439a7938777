/*
 * Builds the permissions tree for the users-and-groups form: ten top-level group nodes, each
 * followed by its child item nodes, all added to permissionsTree in a fixed order. Every key, tag
 * and caption is fetched from the string pool by numeric id, and captions pass through a term
 * lookup before display. The last section's nodes also go through LambdaThreeStateHolder.Apply,
 * and once the tree is filled the method hooks ValidateGroupInput to BeforeDataDelete.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Tools
{
    public partial class FrmUsersGroupsAdministration : FormDataEntryDalratra
    {
        #region "Methods"

        // fills the permissions tree with every section and its screens
        private void BuildMenuTree()
        {
            // Every pool lookup in the method goes through this local helper, so keys, tags and
            // caption terms are all ids resolved at run time rather than literals.
            string Text(int id) => StringLookup.StringPool.GetString2(id);

            // Both tags are looked up once and shared by every node: groupTag goes on section
            // nodes, itemTag on the entries beneath them.
            var groupTag = Text(538496);
            var itemTag = Text(538506);

            // AddGroup adds a node with no parent. The item helpers pass the section's key string
            // as parent, the same value given to AddGroup, and differ only in whether captions go
            // through Translator.Term or ProgramLanguage.Term.
            void AddGroup(string key, string caption) => permissionsTree.AddNode(key, caption, groupTag);
            void AddItem(string parent, int key, int term) => permissionsTree.AddNode(Text(key), Translator.Term(Text(term)), itemTag, parent);
            void AddLocalizedItem(string parent, int key, int term) => permissionsTree.AddNode(Text(key), ProgramLanguage.Term(Text(term)), itemTag, parent);

            // Here the section key and its caption come from different ids. In some later
            // sections, section2 for example, one id serves as both the key and the caption
            // source.
            var section1 = Text(538454);
            AddGroup(section1, Translator.Term(Text(538474)));
            AddItem(section1, 263558, 316842);
            AddItem(section1, 538524, 538564);
            AddItem(section1, 538588, 538618);

            var section2 = Text(538632);
            AddGroup(section2, Translator.Term(Text(538632)));
            AddItem(section2, 280554, 280578);
            AddItem(section2, 538648, 538678);

            var section3 = Text(538710);
            AddGroup(section3, Translator.Term(Text(538710)));
            AddItem(section3, 283380, 283874);
            AddItem(section3, 538730, 538752);
            AddItem(section3, 263454, 538776);
            AddItem(section3, 134690, 302);
            AddItem(section3, 538822, 538860);
            AddItem(section3, 186104, 186140);
            AddItem(section3, 538900, 538922);
            AddItem(section3, 538962, 538984);
            AddItem(section3, 539028, 539072);
            AddItem(section3, 539120, 539120);
            AddItem(section3, 539146, 539178);
            AddItem(section3, 539214, 539282);
            AddItem(section3, 186104, 186140);

            var section4 = Text(539384);
            AddGroup(section4, Translator.Term(Text(539400)));
            AddItem(section4, 539428, 539458);
            AddItem(section4, 344950, 343928);
            AddItem(section4, 539496, 539522);
            AddItem(section4, 539550, 539586);
            AddItem(section4, 343660, 343792);
            AddItem(section4, 539626, 184332);
            AddItem(section4, 346166, 345048);
            AddItem(section4, 539654, 280524);
            AddItem(section4, 150072, 150106);

            // Unlike the other sections, this one translates its group caption and all its items
            // with ProgramLanguage.Term, through AddLocalizedItem.
            var section5 = Text(68612);
            AddGroup(section5, ProgramLanguage.Term(Text(68612)));
            AddLocalizedItem(section5, 539682, 539746);
            AddLocalizedItem(section5, 539828, 539882);
            AddLocalizedItem(section5, 539942, 539978);
            AddLocalizedItem(section5, 186104, 186140);
            AddLocalizedItem(section5, 540018, 540080);
            AddLocalizedItem(section5, 540146, 540210);

            var section6 = Text(30750);
            AddGroup(section6, Translator.Term(Text(30750)));
            AddItem(section6, 25128, 540280);
            AddItem(section6, 25080, 540330);
            AddItem(section6, 540382, 540420);
            AddItem(section6, 540460, 540490);
            AddItem(section6, 540524, 540564);
            AddItem(section6, 540608, 540648);

            var section7 = Text(189576);
            AddGroup(section7, Translator.Term(Text(189604)));
            AddItem(section7, 540692, 183534);
            AddItem(section7, 540726, 188664);
            AddItem(section7, 540762, 115336);

            var section8 = Text(376252);
            AddGroup(section8, Translator.Term(Text(376252)));
            AddItem(section8, 21694, 194918);
            AddItem(section8, 539654, 280524);

            var section9 = Text(540802);
            AddGroup(section9, Translator.Term(Text(378464)));
            AddItem(section9, 154754, 49890);
            AddItem(section9, 376146, 376252);
            AddItem(section9, 366204, 366286);
            AddItem(section9, 370928, 371010);
            AddItem(section9, 118364, 372260);
            AddItem(section9, 373606, 373700);

            // this section's nodes get an extra state applied
            var section10 = Text(540828);
            // The value AddNode returns is handed to Apply together with the default caption from
            // CaptionLookup and Instance07.
            LambdaThreeStateHolder.Apply(permissionsTree.AddNode(section10, Translator.Term(Text(540828)), groupTag), CaptionLookup.Get(CaptionLookup.Default), LambdaThreeStateHolder.Instance07);

            // This makes the same call as the group line above with section10 fixed as parent, so
            // each marked item gets the same Apply arguments as its group.
            void AddMarkedItem(int key, int term) => LambdaThreeStateHolder.Apply(permissionsTree.AddNode(Text(key), Translator.Term(Text(term)), itemTag, section10), CaptionLookup.Get(CaptionLookup.Default), LambdaThreeStateHolder.Instance07);

            AddMarkedItem(540856, 540900);
            AddMarkedItem(540948, 540988);
            AddMarkedItem(1262, 541032);
            AddMarkedItem(262122, 487490);
            AddMarkedItem(541068, 541124);

            // Because the handler is a CancelEventHandler, ValidateGroupInput can set Cancel to
            // stop a pending delete. The subscription is made in the same call, after the tree is
            // built.
            BeforeDataDelete += new CancelEventHandler(ValidateGroupInput);
        }

        #endregion
    }
}
