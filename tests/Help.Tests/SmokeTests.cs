using Xunit;
public class SmokeTests { [Fact] public void Runs() { Assert.Equal("Help", typeof(Help.MainForm).Assembly.GetName().Name); } }
