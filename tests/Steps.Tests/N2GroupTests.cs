using System.Collections.Generic;
using Common;
using Xunit;

namespace Steps.Tests
{
    /// <summary>
    /// An N2 / 10PPM group expression's actions are read from the editor's comma-joined text; text
    /// that names no action is left out.
    /// </summary>
    public class N2GroupTests
    {
        [Fact]
        public void TheGroupActionsAreReadFromTheirText()
        {
            List<ExpressionN2Group.GotoType> list = ConditionStep.GetGotoList("A1, x,A3");
            Assert.Equal(new[] { ExpressionN2Group.GotoType.A1, ExpressionN2Group.GotoType.A3 }, list.ToArray());
            Assert.Equal(ExpressionN2Group.GotoType.Error, ExpressionN2Group.TextToGotoType("Error"));
        }
    }
}
