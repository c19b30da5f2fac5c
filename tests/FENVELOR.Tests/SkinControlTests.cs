using System.Drawing;
using CCWin.SkinClass;
using CCWin.SkinControl;
using Xunit;

namespace FENVELOR.Tests
{
    /// <summary>The CCWin stand-in (stubs/CCWin).</summary>
    public class SkinControlTests
    {
        [Fact]
        public void ButtonShowsItsNormalImage()
        {
            using (var normal = new Bitmap(4, 4))
            using (var hover = new Bitmap(4, 4))
            using (var button = new SkinButton())
            {
                button.NormlBack = normal;
                button.MouseBack = hover;
                button.ControlState = ControlState.Normal;

                Assert.Same(normal, button.BackgroundImage);

                // The program swaps images in itself on hover; a new normal image does not undo that.
                button.BackgroundImage = button.MouseBack;
                button.NormlBack = normal;
                Assert.Same(hover, button.BackgroundImage);
            }
        }

        [Fact]
        public void DesignerPropertiesAreKept()
        {
            using (var button = new SkinButton())
            using (var panel = new SkinPanel())
            {
                button.BaseColor = Color.Transparent;
                button.MouseBaseColor = Color.Red;
                button.IsDrawBorder = false;
                button.IsDrawGlass = false;
                panel.NormlBack = null;
                panel.ControlState = ControlState.Normal;

                Assert.Equal(Color.Red, button.MouseBaseColor);
                Assert.False(button.IsDrawBorder);
                Assert.Null(panel.BackgroundImage);
                Assert.Equal(ControlState.Normal, panel.ControlState);
            }
        }
    }
}
