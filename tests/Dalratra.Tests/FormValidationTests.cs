using System.Reflection;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Xunit;

// 010's designed data forms: saving checks each box by its type, so a needed text box left empty stops the save.
public class FormValidationTests
{
    [Fact]
    public void ANeededTextBoxLeftEmptyStopsTheSave()
    {
        using (var Form = new DataForm())
        {
            var Box = new XtrDataText { SaveInField = "Name", IsNeeded = true };
            Form.Controls.Add(Box);
            MethodInfo Validate = typeof(DataEntryMethods).GetMethod("ValidateForm", BindingFlags.Static | BindingFlags.NonPublic);
            Assert.False((bool)Validate.Invoke(null, new object[] { Form }));
            Box.Text = "Ann";
            Assert.True((bool)Validate.Invoke(null, new object[] { Form }));
        }
    }
}
