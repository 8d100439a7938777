using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

// 010's call holders as its designer code and its jobs call them: properties set on a real control, layout,
// events, text joined and compared.
public class CallHolderTests
{
    [Fact]
    public void DesignerCodeSetsTheControlsProperties()
    {
        var panel = new Panel();
        var first = new Button();
        var second = new Button();
        TransformHolder.AddChild(panel.Controls, first, TransformHolder.Add2);
        TransformHolder.AddChild(panel.Controls, second, TransformHolder.Add2);
        TauThreeStateHolder.SetLocation(second, new Point(12, 34), TauThreeStateHolder.LocationMode);
        TemplateEngine.SetSize(second, new Size(75, 23), TemplateEngine.SizeMode);
        GammaFourStateHolder.Apply(second, 3, GammaFourStateHolder.TabIndex);
        CommandHolder.Apply(second, "Save", CommandHolder.TextProperty);
        CommandHolder.Apply(second, "BtnSave", CommandHolder.Name);
        AnchorSetter.SetAnchor(second, AnchorStyles.Top | AnchorStyles.Right, AnchorSetter.AnchorProperty);
        ProductReview.AddOrdered(panel.Controls, second, 0, ProductReview.SetChildIndex);

        Assert.Equal(new Point(12, 34), second.Location);
        Assert.Equal(new Size(75, 23), second.Size);
        Assert.Equal(3, second.TabIndex);
        Assert.Equal("Save", second.Text);
        Assert.Equal("BtnSave", second.Name);
        Assert.Equal(AnchorStyles.Top | AnchorStyles.Right, second.Anchor);
        Assert.Equal(0, panel.Controls.GetChildIndex(second));
        Assert.Same(panel, first.Parent);
    }

    [Fact]
    public void AttachedHandlerRunsOnClick()
    {
        var button = new Button();
        int clicks = 0;
        SlotHolderAM.AttachHandler(button, new EventHandler((s, e) => clicks++), SlotHolderAM.Click);
        button.PerformClick();
        Assert.Equal(1, clicks);
    }

    [Fact]
    public void TextIsJoinedInOrder()
    {
        Assert.Equal("a-b-c", InstanceHolder26.Concatenate("a", "-b-", "c", InstanceHolder26.Concat));
        Assert.Equal("where id = 7", PrinterSetup.Join(new[] { "where ", "id = ", "7" }, PrinterSetup.Concat));
        Assert.Equal("ab", UploadLimiter.MergeText("a", "b", UploadLimiter.Concat));
    }

    [Fact]
    public void TextComparesOrdinally()
    {
        Assert.True(StringMatcher.MatchesText("Cash", "Cash", StringMatcher.EqualsOperation));
        Assert.False(StringMatcher.MatchesText("Cash", "CASH", StringMatcher.EqualsOperation));
        Assert.False(StringMatcher.MatchesText(null, "Cash", StringMatcher.EqualsOperation));
        Assert.Equal(4, ProductCategories.Compare("Cash", ProductCategories.Length));
    }

    [Fact]
    public void RefFormTextsTheValueAndHandsItBack()
    {
        int number = 42;
        Assert.Equal("42", SessionToken.Format(ref number, SessionToken.ToStringCall));
        Assert.Equal(42, number);
    }
}
