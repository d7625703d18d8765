/*
 * Checks how MessageHelper.GetMessage fills a message template with labels. Labels are trimmed and
 * non-strings are converted before insertion. Colons are dropped unless the date flag is set. The
 * bare template comes back whenever the arguments don't fit it.
 */
using DalraRio.Messages;
using Xunit;

namespace DalraRio.Tests
{
    public class MessageHelperTests
    {
        [Fact]
        public void GetMessage_FillsLabels()
        {
            // The label " 3 " arrives as "3", so surrounding spaces are trimmed before the label
            // enters the template.
            Assert.Equal("¿Seguro de Actualizar 3 registros?", MessageHelper.GetMessage(MessageHelper.MsgQuestionActualizarReg, " 3 "));
            // "sin: red" comes out as "sin red" because a colon inside a label is removed by
            // default.
            Assert.Equal("Error al crear Mercado Pago POS Caja1: sin red", MessageHelper.GetMessage(MessageHelper.MsgErrorCrearMecadoPagoPOS, "Caja1", "sin: red"));
            // A boxed int is accepted as a label and rendered as its text.
            Assert.Equal("¿Seguro de Actualizar 42 registros?", MessageHelper.GetMessage(MessageHelper.MsgQuestionActualizarReg, (object)42));
        }

        [Fact]
        public void GetMessage_KeepsColonsOnlyForDates()
        {
            // With the flag true, "10:30" keeps its colon; with false, the next line expects
            // "1030".
            Assert.Equal("Se genero el archivo satisfactoriamente 10:30", MessageHelper.GetMessage(MessageHelper.MsgGeneracionOk, "10:30", true));
            Assert.Equal("Se genero el archivo satisfactoriamente 1030", MessageHelper.GetMessage(MessageHelper.MsgGeneracionOk, "10:30", false));
        }

        [Fact]
        public void GetMessage_ReturnsTemplateWhenItDoesNotFormat()
        {
            // One label short, a null label plus an extra one, or no labels at all each return the
            // template unchanged rather than throwing.
            Assert.Equal(MessageHelper.MsgErrorCrearMecadoPagoPOS, MessageHelper.GetMessage(MessageHelper.MsgErrorCrearMecadoPagoPOS, "Caja1"));
            Assert.Equal(MessageHelper.MsgErrorCrearMecadoPagoPOS, MessageHelper.GetMessage(MessageHelper.MsgErrorCrearMecadoPagoPOS, "Caja1", null, "x"));
            Assert.Equal(MessageHelper.MsgQuestionActualizarReg, MessageHelper.GetMessage(MessageHelper.MsgQuestionActualizarReg));
        }
    }
}
