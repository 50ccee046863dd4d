using Xunit;
namespace Tests
{
    public class SFXEventXMLEditorTests
    {
        [Fact]
        public void Smoke() { Assert.NotNull(new SFXEventXMLEditor.SFXEventXMLEditor()); }
    }
}
