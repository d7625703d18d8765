// Stand-in for the fiscal printer's vendor driver hfl.argentina (a device): the text attributes
// HasarManager sets on the lines it prints.
namespace hfl.argentina
{
    public class Hasar_Funcs
    {
        public class AtributosDeTexto
        {
            internal bool Centrado, Negrita, DobleAncho, BorradoTexto;

            public void setCentrado(bool valor) { Centrado = valor; }
            public void setNegrita(bool valor) { Negrita = valor; }
            public void setDobleAncho(bool valor) { DobleAncho = valor; }

            /// <summary>
            /// With this set, ConfigurarZona erases the line instead of writing it.
            /// </summary>
            public void setBorradoTexto(bool valor) { BorradoTexto = valor; }
        }
    }
}
