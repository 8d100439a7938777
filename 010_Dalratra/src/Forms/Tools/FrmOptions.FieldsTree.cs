/*
 * Builds a field tree from string-table terms, marks the children saved for each node's type, and
 * writes the marked children back on save. PopulateTree fills a StyledIconTreeView with groups and
 * their items and then calls LoadCheckedFields. LoadCheckedFields walks the top-level nodes of
 * MainTreeView and SecondaryTreeView and has CheckNodeFields mark the children named in the stored
 * list for each node. SaveOptions2 walks the same two trees, and SaveCheckedFields turns each
 * node's selected children into one stored row. optionCheckBox is read and written under the same
 * GeneralProperties key, and two event handlers update a folder input and the serial device
 * settings.
 */
namespace Dalratra.Forms.Tools
{
	using System;
	using System.Windows.Forms;
	using Classes;
	using Classes.Devices;
	using Controls.Ribbon;
	using Controls.VSControls;
	using Controls.EnterData;
	using Controls.EnterDataXtra;
	using Controls.Forms;
	
	public partial class FrmOptions : XtrForm
	{
		/// <summary>
		/// Adds thirteen groups. Each group adds one item keyed by the string FileScanner.Resolve
		/// returns for the number in f, then child items that pass that key as their second
		/// argument. All display texts go through ProgramLanguage.Term.
		/// </summary>
		private void PopulateTree(StyledIconTreeView c)
		{
			string e;
			int f = 0;
			
			// f is passed by ref, so Resolve may change it. Every later group assigns f again
			// before resolving, so no change carries from one group to the next; this first group
			// resolves 0.
			e = (string)(FileScanner.Resolve(ref f, FileScanner.ToStringCall));
			c.AddItem(e, ProgramLanguage.Term(StringTable.StringTable.GetString2(358520)));
			c.AddItem(StringTable.StringTable.GetString2(12672), e, ProgramLanguage.Term(StringTable.StringTable.GetString2(251490)), 0);
			c.AddItem(StringTable.StringTable.GetString2(251932), e, ProgramLanguage.Term(StringTable.StringTable.GetString2(30582)), 0);
			// The child keyed by string 19232 recurs in every group except the one for 35. Keys
			// stay distinct within a group, and CheckNodeFields only looks children up inside one
			// parent's own collection.
			c.AddItem(StringTable.StringTable.GetString2(19232), e, ProgramLanguage.Term(StringTable.StringTable.GetString2(19254)), 0);
			
			f = 18;
			e = (string)(FileScanner.Resolve(ref f, FileScanner.ToStringCall));
			c.AddItem(e, ProgramLanguage.Term(StringTable.StringTable.GetString2(68612)));
			c.AddItem(StringTable.StringTable.GetString2(49420), e, ProgramLanguage.Term(StringTable.StringTable.GetString2(85392)), 0);
			c.AddItem(StringTable.StringTable.GetString2(12598), e, ProgramLanguage.Term(StringTable.StringTable.GetString2(180100)), 0);
			c.AddItem(StringTable.StringTable.GetString2(19232), e, ProgramLanguage.Term(StringTable.StringTable.GetString2(19254)), 0);
			
			f = 2;
			e = (string)(FileScanner.Resolve(ref f, FileScanner.ToStringCall));
			c.AddItem(e, ProgramLanguage.Term(StringTable.StringTable.GetString2(302464)));
			c.AddItem(StringTable.StringTable.GetString2(49420), e, ProgramLanguage.Term(StringTable.StringTable.GetString2(85392)), 0);
			c.AddItem(StringTable.StringTable.GetString2(30210), e, ProgramLanguage.Term(StringTable.StringTable.GetString2(19210)), 0);
			c.AddItem(StringTable.StringTable.GetString2(19232), e, ProgramLanguage.Term(StringTable.StringTable.GetString2(19254)), 0);
			
			f = 7;
			e = (string)(FileScanner.Resolve(ref f, FileScanner.ToStringCall));
			c.AddItem(e, ProgramLanguage.Term(StringTable.StringTable.GetString2(194634)));
			c.AddItem(StringTable.StringTable.GetString2(49420), e, ProgramLanguage.Term(StringTable.StringTable.GetString2(85392)), 0);
			c.AddItem(StringTable.StringTable.GetString2(45230), e, ProgramLanguage.Term(StringTable.StringTable.GetString2(19210)), 0);
			c.AddItem(StringTable.StringTable.GetString2(19232), e, ProgramLanguage.Term(StringTable.StringTable.GetString2(19254)), 0);
			
			f = 10;
			e = (string)(FileScanner.Resolve(ref f, FileScanner.ToStringCall));
			c.AddItem(e, ProgramLanguage.Term(StringTable.StringTable.GetString2(30750)));
			c.AddItem(StringTable.StringTable.GetString2(49420), e, ProgramLanguage.Term(StringTable.StringTable.GetString2(85392)), 0);
			c.AddItem(StringTable.StringTable.GetString2(46156), e, ProgramLanguage.Term(StringTable.StringTable.GetString2(19210)), 0);
			c.AddItem(StringTable.StringTable.GetString2(19232), e, ProgramLanguage.Term(StringTable.StringTable.GetString2(19254)), 0);
			// This group has a fifth child whose key and display term come from the same string
			// id.
			c.AddItem(StringTable.StringTable.GetString2(146286), e, ProgramLanguage.Term(StringTable.StringTable.GetString2(146286)), 0);
			
			f = 8;
			e = (string)(FileScanner.Resolve(ref f, FileScanner.ToStringCall));
			c.AddItem(e, ProgramLanguage.Term(StringTable.StringTable.GetString2(183398)));
			c.AddItem(StringTable.StringTable.GetString2(49420), e, ProgramLanguage.Term(StringTable.StringTable.GetString2(85392)), 0);
			c.AddItem(StringTable.StringTable.GetString2(183240), e, ProgramLanguage.Term(StringTable.StringTable.GetString2(19210)), 0);
			c.AddItem(StringTable.StringTable.GetString2(19232), e, ProgramLanguage.Term(StringTable.StringTable.GetString2(19254)), 0);
			
			f = 11;
			e = (string)(FileScanner.Resolve(ref f, FileScanner.ToStringCall));
			c.AddItem(e, ProgramLanguage.Term(StringTable.StringTable.GetString2(3274)));
			c.AddItem(StringTable.StringTable.GetString2(150778), e, ProgramLanguage.Term(StringTable.StringTable.GetString2(19184)), 0);
			c.AddItem(StringTable.StringTable.GetString2(145942), e, ProgramLanguage.Term(StringTable.StringTable.GetString2(145964)), 0);
			c.AddItem(StringTable.StringTable.GetString2(19232), e, ProgramLanguage.Term(StringTable.StringTable.GetString2(19254)), 0);
			
			f = 4;
			e = (string)(FileScanner.Resolve(ref f, FileScanner.ToStringCall));
			c.AddItem(e, ProgramLanguage.Term(StringTable.StringTable.GetString2(183040)));
			c.AddItem(StringTable.StringTable.GetString2(49420), e, ProgramLanguage.Term(StringTable.StringTable.GetString2(85392)), 0);
			c.AddItem(StringTable.StringTable.GetString2(182958), e, ProgramLanguage.Term(StringTable.StringTable.GetString2(19210)), 0);
			c.AddItem(StringTable.StringTable.GetString2(19232), e, ProgramLanguage.Term(StringTable.StringTable.GetString2(19254)), 0);
			
			f = 3;
			e = (string)(FileScanner.Resolve(ref f, FileScanner.ToStringCall));
			c.AddItem(e, ProgramLanguage.Term(StringTable.StringTable.GetString2(194678)));
			c.AddItem(StringTable.StringTable.GetString2(49420), e, ProgramLanguage.Term(StringTable.StringTable.GetString2(85392)), 0);
			c.AddItem(StringTable.StringTable.GetString2(183100), e, ProgramLanguage.Term(StringTable.StringTable.GetString2(19210)), 0);
			c.AddItem(StringTable.StringTable.GetString2(19232), e, ProgramLanguage.Term(StringTable.StringTable.GetString2(19254)), 0);
			
			f = 20;
			e = (string)(FileScanner.Resolve(ref f, FileScanner.ToStringCall));
			c.AddItem(e, ProgramLanguage.Term(StringTable.StringTable.GetString2(358544)));
			c.AddItem(StringTable.StringTable.GetString2(49420), e, ProgramLanguage.Term(StringTable.StringTable.GetString2(85392)), 0);
			c.AddItem(StringTable.StringTable.GetString2(7012), e, ProgramLanguage.Term(StringTable.StringTable.GetString2(19210)), 0);
			c.AddItem(StringTable.StringTable.GetString2(19232), e, ProgramLanguage.Term(StringTable.StringTable.GetString2(19254)), 0);
			
			f = 35;
			e = (string)(FileScanner.Resolve(ref f, FileScanner.ToStringCall));
			c.AddItem(e, ProgramLanguage.Term(StringTable.StringTable.GetString2(3112)));
			c.AddItem(StringTable.StringTable.GetString2(242868), e, ProgramLanguage.Term(StringTable.StringTable.GetString2(150778)), 0);
			c.AddItem(StringTable.StringTable.GetString2(133820), e, ProgramLanguage.Term(StringTable.StringTable.GetString2(358584)), 0);
			c.AddItem(StringTable.StringTable.GetString2(358608), e, ProgramLanguage.Term(StringTable.StringTable.GetString2(358630)), 0);
			
			f = 21;
			e = (string)(FileScanner.Resolve(ref f, FileScanner.ToStringCall));
			c.AddItem(e, ProgramLanguage.Term(StringTable.StringTable.GetString2(272506)));
			c.AddItem(StringTable.StringTable.GetString2(7012), e, ProgramLanguage.Term(StringTable.StringTable.GetString2(19210)), 0);
			c.AddItem(StringTable.StringTable.GetString2(19232), e, ProgramLanguage.Term(StringTable.StringTable.GetString2(19254)), 0);
			
			f = 72;
			e = (string)(FileScanner.Resolve(ref f, FileScanner.ToStringCall));
			c.AddItem(e, ProgramLanguage.Term(StringTable.StringTable.GetString2(358656)));
			c.AddItem(StringTable.StringTable.GetString2(358692), e, ProgramLanguage.Term(StringTable.StringTable.GetString2(150778)), 0);
			c.AddItem(StringTable.StringTable.GetString2(7012), e, ProgramLanguage.Term(StringTable.StringTable.GetString2(19210)), 0);
			c.AddItem(StringTable.StringTable.GetString2(19232), e, ProgramLanguage.Term(StringTable.StringTable.GetString2(19254)), 0);
			c.AddItem(StringTable.StringTable.GetString2(358722), e, ProgramLanguage.Term(StringTable.StringTable.GetString2(90012)), 0);
			
			this.LoadCheckedFields();
		}
		
		/// <summary>
		/// Calls CheckNodeFields for every top-level node, first in MainTreeView with false and
		/// then in SecondaryTreeView with true, so each tree reads its own stored list.
		/// </summary>
		private void LoadCheckedFields()
		{
			TreeNode c;
			System.Collections.IEnumerator e;
			
			e = (System.Collections.IEnumerator)(SlotHolderAD.GetEnumerator2(StateHolder04.Invoke(this.MainTreeView, StateHolder04.Nodes), SlotHolderAD.GetEnumerator));
			try
			{
				while (WorkbookHolder.MoveNext(e, WorkbookHolder.MoveNextCall))
				{
					c = (TreeNode)(SlotHolderA.ReadCurrent(e, SlotHolderA.Current));
					this.CheckNodeFields(c, false);
				}
			}
			finally
			{
				System.IDisposable g;
				// Disposes the enumerator when it implements IDisposable, as foreach would, even
				// if CheckNodeFields throws partway through the loop.
				g = (System.IDisposable)(e as System.IDisposable);
				if (g != null)
				{
					Disposer.Invoke(g, Disposer.DisposeCall);
				}
			}
			
			e = (System.Collections.IEnumerator)(SlotHolderAD.GetEnumerator2(StateHolder04.Invoke(this.SecondaryTreeView, StateHolder04.Nodes), SlotHolderAD.GetEnumerator));
			try
			{
				while (WorkbookHolder.MoveNext(e, WorkbookHolder.MoveNextCall))
				{
					c = (TreeNode)(SlotHolderA.ReadCurrent(e, SlotHolderA.Current));
					this.CheckNodeFields(c, true);
				}
			}
			finally
			{
				System.IDisposable g;
				g = (System.IDisposable)(e as System.IDisposable);
				if (g != null)
				{
					Disposer.Invoke(g, Disposer.DisposeCall);
				}
			}
			
			// Uses the same key as SaveOptions2, so the box shows the value last stored there.
			SlotHolderV.Apply(this.optionCheckBox, DatabaseProperties.GeneralProperties.GetBoolean(StringTable.StringTable.GetString2(358768)), SlotHolderV.Checked);
		}
		
		/// <summary>
		/// Fetches the comma-separated field list for the node's type from Statics.GetTypeFields,
		/// with e choosing the list (false for the main tree, true for the secondary one). Each
		/// child whose name matches an entry gets true via MenuItems.SearchItem.
		/// </summary>
		private void CheckNodeFields(TreeNode c, bool e)
		{
			string f;
			
			// The node name passes through NameReader.ToUpperText, EnCoding.Val and an int cast to
			// ICardType, so the name must yield the type code.
			f = (string)(Statics.GetTypeFields((ICardType)(int)EnCoding.Val(NameReader.ToUpperText(c, NameReader.Name)), e));
			
			// An empty list leaves every child of c unchanged.
			if (ProductCategories.Compare(f, ProductCategories.Length) > 0)
			{
				string[] g;
				string i;
				string[] m;
				int n;
				
				// For example, "A,,B" splits to "A", "" and "B". The empty middle entry fails the
				// length test below, so only A and B are looked up.
				g = InstanceHolder73.Invoke(f, new char[]{','}, InstanceHolder73.SplitCall) as string[];
				m = g;
				n = 0;
				while (n < m.Length)
				{
					i = (string)(m[n]);
					if (ProductCategories.Compare(i, ProductCategories.Length) > 0)
					{
						// The lookup gives -1 when c has no child with that name, and such entries
						// are skipped without error.
						if (GridLayout.Invoke(StateHolder04.Invoke(c, StateHolder04.Nodes), (object)i, GridLayout.Margin) > -1)
						{
							// An entry listed twice only sets the same child to true twice.
							MenuItems.Invoke(ResponseHolder.Invoke(StateHolder04.Invoke(c, StateHolder04.Nodes), (object)i, ResponseHolder.Item), true, MenuItems.SearchItem);
						}
					}
					n++;
				}
			}
		}
		
		/// <summary>
		/// Runs two string-table commands through ExcuteThis and then writes one row per top-level
		/// node that has selected children. Main-tree nodes pass string 359012 and secondary-tree
		/// nodes pass string 359032. Afterwards it clears Statics.RtFields and RtLatinFields and
		/// stores optionCheckBox.
		/// </summary>
		private void SaveOptions2()
		{
			TreeNode c;
			System.Collections.IEnumerator e;
			
			// Both commands run before the loops below, so whatever they do to stored data happens
			// before SaveCheckedFields inserts any new row.
			Dalratra.Classes.Functions.ExcuteThis(StringTable.StringTable.GetString2(358810));
			Dalratra.Classes.Functions.ExcuteThis(StringTable.StringTable.GetString2(358906));
			
			e = (System.Collections.IEnumerator)(SlotHolderAD.GetEnumerator2(StateHolder04.Invoke(this.MainTreeView, StateHolder04.Nodes), SlotHolderAD.GetEnumerator));
			try
			{
				while (WorkbookHolder.MoveNext(e, WorkbookHolder.MoveNextCall))
				{
					c = (TreeNode)(SlotHolderA.ReadCurrent(e, SlotHolderA.Current));
					this.SaveCheckedFields(c, StringTable.StringTable.GetString2(359012));
				}
			}
			finally
			{
				System.IDisposable g;
				g = (System.IDisposable)(e as System.IDisposable);
				if (g != null)
				{
					Disposer.Invoke(g, Disposer.DisposeCall);
				}
			}
			
			e = (System.Collections.IEnumerator)(SlotHolderAD.GetEnumerator2(StateHolder04.Invoke(this.SecondaryTreeView, StateHolder04.Nodes), SlotHolderAD.GetEnumerator));
			try
			{
				while (WorkbookHolder.MoveNext(e, WorkbookHolder.MoveNextCall))
				{
					c = (TreeNode)(SlotHolderA.ReadCurrent(e, SlotHolderA.Current));
					this.SaveCheckedFields(c, StringTable.StringTable.GetString2(359032));
				}
			}
			finally
			{
				System.IDisposable g;
				g = (System.IDisposable)(e as System.IDisposable);
				if (g != null)
				{
					Disposer.Invoke(g, Disposer.DisposeCall);
				}
			}
			
			// These are cleared only after all rows are written, so nothing held in them from
			// before this save remains.
			Statics.RtFields.Clear();
			Statics.RtLatinFields.Clear();
			
			// Reads optionCheckBox through WorkbookHolder.MoveNext with Checked and stores it
			// under the key that LoadCheckedFields reads.
			DatabaseProperties.GeneralProperties.SetBoolean(StringTable.StringTable.GetString2(358768), WorkbookHolder.MoveNext(this.optionCheckBox, WorkbookHolder.Checked));
		}
		
		/// <summary>
		/// Collects into f the names of c's children that pass WorkbookHolder.MoveNext with
		/// Omicron, separated by string 5004. It then inserts one row built from e, c's name and f;
		/// a node with no passing child writes nothing.
		/// </summary>
		private void SaveCheckedFields(TreeNode c, string e)
		{
			string f;
			TreeNode g;
			System.Collections.IEnumerator i;
			
			f = "";
			
			i = (System.Collections.IEnumerator)(SlotHolderAD.GetEnumerator2(StateHolder04.Invoke(c, StateHolder04.Nodes), SlotHolderAD.GetEnumerator));
			try
			{
				while (WorkbookHolder.MoveNext(i, WorkbookHolder.MoveNextCall))
				{
					g = (TreeNode)(SlotHolderA.ReadCurrent(i, SlotHolderA.Current));
					if (WorkbookHolder.MoveNext(g, WorkbookHolder.Omicron))
					{
						// The separator only goes between names. For example, if children X and Z
						// pass and Y fails, f becomes X, separator, Z, and there is no leading
						// separator because f is still empty at the first match.
						if (ProductCategories.Compare(f, ProductCategories.Length) > 0)
						{
							f = UploadLimiter.MergeText(f, (string)(StringTable.StringTable.GetString2(5004)), UploadLimiter.Concat);
						}
						f = UploadLimiter.MergeText(f, (string)(NameReader.ToUpperText(g, NameReader.Name)), UploadLimiter.Concat);
					}
				}
			}
			finally
			{
				System.IDisposable l;
				l = (System.IDisposable)(i as System.IDisposable);
				if (l != null)
				{
					Disposer.Invoke(l, Disposer.DisposeCall);
				}
			}
			if (ProductCategories.Compare(f, ProductCategories.Length) > 0)
			{
				// The pieces are joined in this order: string 1378, e, string 4984, the node name,
				// string 5020, f, and string 1378 again. The result goes to InsertValues as one
				// value together with 53 and string 359062.
				Dalratra.Classes.Functions.InsertValues(53, StringTable.StringTable.GetString2(359062), (string)(PrinterSetup.Join(new string[]{StringTable.StringTable.GetString2(1378), e, StringTable.StringTable.GetString2(4984), NameReader.ToUpperText(c, NameReader.Name), StringTable.StringTable.GetString2(5020), f, StringTable.StringTable.GetString2(1378)}, PrinterSetup.Concat)), true);
			}
		}
		
		/// <summary>
		/// Copies the folder from Functions.GetFolderLocation into LocalUpdateLocationInput. An
		/// empty result leaves the input's text as it was.
		/// </summary>
		private void OnBrowseFolderClick(object c, System.EventArgs e)
		{
			string f;
			
			f = (string)(Functions.GetFolderLocation());
			if (ProductCategories.Compare(f, ProductCategories.Length) > 0)
			{
				CommandHolder.Invoke(this.LocalUpdateLocationInput, f, CommandHolder.Text);
			}
		}
		
		/// <summary>
		/// Passes CurrentDevice to DevicesLibraries.GetInfo. Only when the returned SerialInfo has
		/// AcceptChanges set does it replace CurrentDevice and show its PortName in
		/// CustomerInterfacePortInput; otherwise the device and the input stay unchanged.
		/// </summary>
		private void OnDeviceInfoChanged(object c, System.EventArgs e)
		{
			SerialInfo f;
			
			f = (SerialInfo)(DevicesLibraries.GetInfo(this.CurrentDevice));
			if (f.AcceptChanges)
			{
				this.CurrentDevice = f;
				CommandHolder.Invoke(this.CustomerInterfacePortInput, this.CurrentDevice.PortName, CommandHolder.Text);
			}
		}
	}
}
