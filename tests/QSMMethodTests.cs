/*
 * Feeds three XML shapes to the remoter's InitialFlowFromMethod and checks the mobile phase it
 * returns: a flow parameters block, a startup block that holds final conditions, and a full method
 * with a gradient table. Each read builds a fresh remoter through RemoterQSMTests.NewRemoter, so
 * the tests share no remoter state. Together the cases fix the defaults used when the ramp and
 * pressure elements are missing, how the solvent valve positions are carried over, and which
 * solvent lines count as needed.
 */
using Talrelor.ACQUITY.Remote;
using Xunit;

namespace Talrelor.QSM.Tests
{
    /// <summary>
    /// A method's initial flow through RemoterQSM.InitialFlowFromMethod (QSMMethod).
    /// </summary>
    public class QSMMethodTests
    {
        private static IMobilePhase Read(string xml)
        {
            // Every call builds a new remoter with a unique name, so the result depends only on
            // the XML passed.
            return RemoterQSMTests.NewRemoter().InitialFlowFromMethod(xml);
        }

        [Fact]
        public void FlowXmlWithoutRampAndPressure()
        {
            IMobilePhase method = Read("<SetFlowParameters role=\"QSM-R\"><FlowRate>0.8</FlowRate><CompositionA>50</CompositionA><CompositionB>25</CompositionB>" +
                "<CompositionC>15</CompositionC><CompositionD>10</CompositionD><SolventA>0</SolventA><SolventB>0</SolventB><SolventC>0</SolventC><SolventD>2</SolventD></SetFlowParameters>");
            Assert.Equal(0.8f, method.InitialFlowRate);
            Assert.Equal(new float[] { 50, 25, 15, 10 }, System.Array.ConvertAll(method.Solvent, s => s.Percent));
            Assert.Equal(2, method.Solvent[3].Position);
            // D holds 10 percent here, so line index 3 is needed. Indexes 0 to 3 stand for A to D.
            Assert.True(method.NeedsSolvent(3));
            // No FlowRamp or MaxPressure element is given, so 0.45 and 15000 are the values
            // returned when they are missing.
            Assert.Equal(0.45f, method.FlowRamp);
            Assert.Equal(15000, method.MaxPressure);
        }

        [Fact]
        public void FlowXmlWithRampAndPressure()
        {
            IMobilePhase method = Read("<SetFlowParameters><FlowRate>1</FlowRate><CompositionA>100</CompositionA><CompositionB>0</CompositionB>" +
                "<CompositionC>0</CompositionC><CompositionD>0</CompositionD><SolventA>0</SolventA><SolventB>0</SolventB><SolventC>0</SolventC><SolventD>1</SolventD>" +
                "<FlowRamp>0.2</FlowRamp><MaxPressure>9000</MaxPressure></SetFlowParameters>");
            // When they are present, the ramp and pressure elements override those defaults.
            Assert.Equal(0.2f, method.FlowRamp);
            Assert.Equal(9000, method.MaxPressure);
            // A is at 100 and B at 0, so only index 0 is needed. The D valve position of 1 does
            // not by itself make D needed.
            Assert.True(method.NeedsSolvent(0));
            Assert.False(method.NeedsSolvent(1));
        }

        [Fact]
        public void StartupXmlGivesTheFinalConditions()
        {
            IMobilePhase method = Read("<Startup><FinalFlowRate>0.6</FinalFlowRate><FinalPercentA>0</FinalPercentA><FinalPercentB>80</FinalPercentB>" +
                "<FinalPercentC>20</FinalPercentC><FinalPercentD>0</FinalPercentD><FinalSSVAPosition>0</FinalSSVAPosition><FinalSSVBPosition>0</FinalSSVBPosition>" +
                "<FinalSSVCPosition>0</FinalSSVCPosition><FinalSSVDPosition>4</FinalSSVDPosition><FlowRamp>0.3</FlowRamp><MaxPressure>12000</MaxPressure></Startup>");
            // The startup block's final flow, percentages and valve positions become the initial
            // values.
            Assert.Equal(0.6f, method.InitialFlowRate);
            Assert.Equal(80f, method.Solvent[1].Percent);
            Assert.Equal(4, method.Solvent[3].Position);
            // A is at 0 percent, so it is not needed even though B and C are in use.
            Assert.False(method.NeedsSolvent(0));
            Assert.Equal(12000, method.MaxPressure);
        }

        [Fact]
        public void GradientMethodNeedsEverySolventOfItsTable()
        {
            IMobilePhase method = Read("<QSMMethod><HighPressureLimit>10000</HighPressureLimit><SolventSelectionValveAPosition>0</SolventSelectionValveAPosition>" +
                "<SolventSelectionValveBPosition>0</SolventSelectionValveBPosition><SolventSelectionValveCPosition>0</SolventSelectionValveCPosition>" +
                "<SolventSelectionValveDPosition>5</SolventSelectionValveDPosition><GradientTable>" +
                "<GradientRow><Flow>0.4</Flow><CompositionA>95</CompositionA><CompositionB>5</CompositionB><CompositionC>0</CompositionC><CompositionD>0</CompositionD></GradientRow>" +
                "<GradientRow><Flow>0.4</Flow><CompositionA>5</CompositionA><CompositionB>0</CompositionB><CompositionC>0</CompositionC><CompositionD>95</CompositionD></GradientRow>" +
                "</GradientTable></QSMMethod>");
            // The initial flow and composition come from the first gradient row, 0.4 with A at 95.
            Assert.Equal(0.4f, method.InitialFlowRate);
            Assert.Equal(95f, method.Solvent[0].Percent);
            Assert.Equal(5, method.Solvent[3].Position);
            // D is at 0 in the first row but at 95 in the second, so a solvent counts as needed if
            // any row uses it; C is at 0 in both rows and is not needed.
            Assert.True(method.NeedsSolvent(3));
            Assert.False(method.NeedsSolvent(2));
            Assert.Equal(10000, method.MaxPressure);
        }
    }
}
