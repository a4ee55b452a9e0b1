using Xunit;

namespace GalneZo.Tests
{
    public class DirectionAveragerTests
    {
        [Fact]
        public void AveragesAcrossNorthAndRoundsIntoRange()
        {
            DirectionAverager dave = new DirectionAverager();
            dave.setRotate(350);
            dave.setRotate(10);
            Assert.Equal(360f, dave.getRotate());
            Assert.Equal(360f, dave.rounding(dave.getRotate()));
            Assert.Equal(330f, dave.rounding(-30));

            dave.clear();
            dave.setRotate(90);
            Assert.Equal(90f, dave.getRotate());
        }
    }
}
