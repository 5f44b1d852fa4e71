/*
 * Pins the results of the UIValidacoes and ValidaFormato helpers on chosen inputs: document check
 * digits, characters allowed in fields sent to the REP, equipment family codes, firmware versions
 * and masked date and time fields.
 */
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin;
using Xunit;

namespace GerenciadorRep.Tests.UI
{
    public class UIValidacoesTests
    {
        [Fact]
        public void CpfECnpjValemPelosDigitosVerificadores()
        {
            Assert.True(UIValidacoes.ValidaCPF("52998224725"));
            // Only the last check digit differs from the valid number above, so the digit
            // computation is what refuses it.
            Assert.False(UIValidacoes.ValidaCPF("52998224724"));
            // Eleven equal digits are refused, and ten digits on the next line are too few.
            Assert.False(UIValidacoes.ValidaCPF("11111111111"));
            Assert.False(UIValidacoes.ValidaCPF("5299822472"));
            Assert.True(UIValidacoes.ValidaCNPJ("11222333000181"));
            Assert.False(UIValidacoes.ValidaCNPJ("11222333000182"));
            // The all-zero number is refused as well.
            Assert.False(UIValidacoes.ValidaCNPJ("00000000000000"));
        }

        [Fact]
        public void CaracteresDosCamposEnviadosAoRep()
        {
            // With the second argument false, a backspace and accented letters pass while a
            // semicolon does not; with it true, an accented letter is refused.
            Assert.True(UIValidacoes.ValidaCaracteresInvalidos("\b", false));
            Assert.True(UIValidacoes.ValidaCaracteresInvalidos("João Conceição", false));
            Assert.False(UIValidacoes.ValidaCaracteresInvalidos(";", false));
            Assert.False(UIValidacoes.ValidaCaracteresInvalidos("ã", true));
        }

        [Fact]
        public void FamiliaDoEquipamentoEVersaoDoFirmware()
        {
            Assert.True(UIValidacoes.isRepPlus(26));
            Assert.False(UIValidacoes.isRepPlus(24));
            Assert.True(UIValidacoes.isInner373(32));
            Assert.True(UIValidacoes.isRepPlusDemo(20));
            Assert.True(UIValidacoes.VerificarRepV5("5.02.1"));
            Assert.False(UIValidacoes.VerificarRepV5("4.10"));
            // A null version yields false rather than throwing.
            Assert.False(UIValidacoes.VerificarRepV5(null));
        }

        [Fact]
        public void CamposMascaradosDeDataEHora()
        {
            Assert.True(ValidaFormato.IsDate("29/02/2024"));
            // 2024 is a leap year and 2023 is not, so the same 29 February is accepted once and
            // refused once; an unfilled mask and 24:00 are refused too.
            Assert.False(ValidaFormato.IsDate("29/02/2023"));
            Assert.False(ValidaFormato.IsDate("  /  /"));
            Assert.False(ValidaFormato.IsHour("24:00"));
        }
    }
}
