using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinClass
{
    /// <summary>The state a skin control draws itself in.</summary>
    public enum ControlState
    {
        Normal,
        Hover,
        Pressed,
        Focused,
    }
}

namespace CCWin.SkinControl
{
    using CCWin.SkinClass;

    /// <summary>
    /// A button drawn from images: it shows <see cref="NormlBack"/> as its background image unless
    /// another background image is set; <see cref="MouseBack"/> and <see cref="DownBack"/> are kept for
    /// the program, which swaps them in itself. The colour properties are kept and not drawn.
    /// </summary>
    public class SkinButton : Button
    {
        private Image normlBack;
        private bool isDrawBorder = true;

        public SkinButton()
        {
            ControlState = ControlState.Normal;
        }

        public Image NormlBack
        {
            get { return normlBack; }
            set
            {
                if (BackgroundImage == null || BackgroundImage == normlBack)
                {
                    BackgroundImage = value;
                }
                normlBack = value;
            }
        }

        public Image MouseBack { get; set; }

        public Image DownBack { get; set; }

        public Color BaseColor { get; set; }

        public Color BorderColor { get; set; }

        public Color DownBaseColor { get; set; }

        public Color InnerBorderColor { get; set; }

        public Color MouseBaseColor { get; set; }

        /// <summary>Without a border the button is drawn flat, its image edge to edge.</summary>
        public bool IsDrawBorder
        {
            get { return isDrawBorder; }
            set
            {
                isDrawBorder = value;
                FlatStyle = value ? FlatStyle.Standard : FlatStyle.Flat;
                FlatAppearance.BorderSize = value ? 1 : 0;
            }
        }

        public bool IsDrawGlass { get; set; }

        public ControlState ControlState { get; set; }
    }

    /// <summary>A panel with the skin properties the designer code sets; it shows <see cref="NormlBack"/> like <see cref="SkinButton"/>.</summary>
    public class SkinPanel : Panel
    {
        private Image normlBack;

        public SkinPanel()
        {
            ControlState = ControlState.Normal;
        }

        public Image NormlBack
        {
            get { return normlBack; }
            set
            {
                if (BackgroundImage == null || BackgroundImage == normlBack)
                {
                    BackgroundImage = value;
                }
                normlBack = value;
            }
        }

        public Image MouseBack { get; set; }

        public Image DownBack { get; set; }

        public ControlState ControlState { get; set; }
    }
}
