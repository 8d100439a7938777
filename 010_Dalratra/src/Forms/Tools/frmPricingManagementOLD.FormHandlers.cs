/*
 * Event handlers and table builders for the pricing form. Loading the form starts a background
 * thread that runs ConfigureForm on the UI thread, and closing the form aborts that thread if one
 * was started. The apply handler sets which inputs are enabled and keeps the two combos in step.
 * Two helpers copy checked entries, from the check list or from the tree, into two-column code and
 * name tables.
 */
#pragma warning disable 108, 114
namespace Dalratra.Forms.Tools
{
	public partial class FrmPricingManagementOLD : Controls.Forms.XtrForm
	{
		private void HandleApplyClick(object sender, System.EventArgs e)
		{
			// Selecting index 0 disables both inputs and skips everything below.
			AmountInput.Enabled = PricingCombo.SelectedIndex != 0;
			FirstCombo.Enabled = PricingCombo.SelectedIndex != 0;
			
			if (PricingCombo.SelectedIndex != 0)
			{
				// Upper-casing makes the match case-insensitive, so "abc" and "ABC" count as equal
				// and lead to the call below.
				if (Classes.Functions.CString(FirstCombo.Text).ToUpper() != Classes.Functions.CString(SecondCombo.Text).ToUpper())
				{
					FirstCombo.SelectedIndex = SecondCombo.SelectedIndex;
				}
				else
				{
					Idg1QRoAius(null, null);
				}
			}
		}
		private void CloseForm(object sender, System.EventArgs e)
		{
			Close();
		}
		
		void InvokeOnUiThread()
		{
			try
			{
				System.Windows.Forms.MethodInvoker invoker = null;
				
				if (invoker == null) invoker = new System.Windows.Forms.MethodInvoker(ConfigureForm);
				
				// Invoke blocks this worker thread until ConfigureForm has finished on the UI
				// thread.
				Invoke(invoker);
			}
			catch
			{
			}
		}
		
		private void HandleFormLoad(object sender, System.EventArgs e)
		{
			ReportThread = new System.Threading.Thread(InvokeOnUiThread);
			// As a background thread it does not keep the process alive after the form closes.
			ReportThread.IsBackground = true;
			ReportThread.Start();
		}
		private void HandleFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (ReportThread != null) ReportThread.Abort();
		}

		System.Data.DataTable BuildCheckedItemsTable()
		{
			System.Data.DataTable table = new System.Data.DataTable();
			
			table.Columns.Add(Factory.Columns.Codigo, typeof(string));
			table.Columns.Add(Factory.Columns.Nombre, typeof(string));
			
			for (int index = 0; index < ItemCheckList.CheckedItems.Count; index++)
			{
				table.Rows.Add(new object[] {Classes.Functions.CString(ItemCheckList.CheckedItems [index] [Factory.Columns.Codigo]), Classes.Functions.CString(ItemCheckList.CheckedItems [index] [Factory.Columns.Nombre])});
			}
			
			return table;
		}
		
		System.Data.DataTable BuildTreeTable()
		{
			System.Data.DataTable table = new System.Data.DataTable();
			
			table.Columns.Add(Factory.Columns.Codigo, typeof(string));
			table.Columns.Add(Factory.Columns.Nombre, typeof(string));
			
			for (int index = 0; index < TreeData.Nodes.Count; index++) AddTreeNodeRows(TreeData.Nodes[index], table);
			
			return table;

		}
		
		void AddTreeNodeRows(System.Windows.Forms.TreeNode node, System.Data.DataTable table)
		{
			// A checked node with an image index above 0 adds one row, Text as code and Tag as
			// name, and its children are not visited. Any other node recurses, so a checked child
			// of an unchecked parent is still collected.
			if (node.ImageIndex > 0 && node.Checked)
			{
				table.Rows.Add(new object[] {node.Text, node.Tag});
			}
			else
			{
				for (int index = 0; index < node.Nodes.Count; index++) AddTreeNodeRows(node.Nodes[index], table);
			}
		}
	}
}
