using System.Drawing;
using System.Windows.Forms;

namespace BrimeNo.Framework.Controles.FlatTabControl
{
    /// <summary>
    /// TabControl plano: as abas são desenhadas pelo próprio controle, sem bordas 3D, sobre a cor
    /// myBackColor (a cor de fundo do layout escolhido).
    /// </summary>
    public class FlatTabControl : TabControl
    {
        private Color _myBackColor = SystemColors.Control;

        public FlatTabControl()
        {
            DrawMode = TabDrawMode.OwnerDrawFixed;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// Cor de fundo da faixa das abas e das abas não selecionadas.
        /// </summary>
        public Color myBackColor
        {
            get { return _myBackColor; }
            set
            {
                _myBackColor = value;
                Invalidate();
            }
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            using (SolidBrush fundo = new SolidBrush(_myBackColor))
            {
                pevent.Graphics.FillRectangle(fundo, ClientRectangle);
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= TabPages.Count)
                return;

            TabPage pagina = TabPages[e.Index];
            bool selecionada = e.Index == SelectedIndex;
            Color corAba = selecionada ? pagina.BackColor : _myBackColor;
            Color corTexto = selecionada ? pagina.ForeColor : ForeColor;

            using (SolidBrush fundo = new SolidBrush(corAba))
            {
                e.Graphics.FillRectangle(fundo, e.Bounds);
            }
            TextRenderer.DrawText(e.Graphics, pagina.Text, Font, e.Bounds, corTexto,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }
}
