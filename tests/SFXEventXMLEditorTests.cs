using Xunit;
namespace Tests
{
    [Collection("WinForms")]
    public class SFXEventXMLEditorTests
    {
        [Fact]
        public void Smoke() { Assert.NotNull(new SFXEventXMLEditor.SFXEventXMLEditor()); }
    }
}
