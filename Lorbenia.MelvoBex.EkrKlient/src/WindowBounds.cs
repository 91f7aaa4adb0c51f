namespace Lorbenia.MelvoBex.EkrKlient
{
    using System.Drawing;

    /// <summary>
    /// Veľkosť a poloha hlavného okna, ktoré dostane vlákno okna frmBusy.
    /// </summary>
    public class WindowBounds
    {
        public Size Size { get; set; }
        public Point Point { get; set; }
    }
}
