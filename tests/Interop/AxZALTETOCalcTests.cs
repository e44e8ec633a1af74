/*
 * Checks the AxZALTETOCalc wrapper. Once OcxSite attaches a CalcControl, setting Value raises
 * Change with the new value already readable, and _Value returns the same value. Without an
 * attached control, setting Value throws InvalidActiveXStateException.
 */
using System.Windows.Forms;
using ActiveXControls;
using AxValnoZa;
using Xunit;

namespace Tests.Interop
{
    public class AxZALTETOCalcTests
    {
        [Fact]
        public void ValueSetThroughWrapperIsKeptAndRaisesChange()
        {
            AxZALTETOCalc calc = new AxZALTETOCalc();
            OcxSite.Attach(calc, new CalcControl());
            object changedTo = null;
            calc.Change += (sender, e) => changedTo = ((AxZALTETOCalc)sender).Value;

            calc.Value = 12.5;

            Assert.Equal(12.5, changedTo);
            Assert.Equal(12.5, calc._Value);
        }

        [Fact]
        public void MembersThrowWhileNoControlIsAttached()
        {
            AxZALTETOCalc calc = new AxZALTETOCalc();

            Assert.Throws<AxHost.InvalidActiveXStateException>(() => calc.Value = 1);
        }
    }
}
