/*
 * Checks DirectionAverager. Averaging 350 and 10 degrees gives 360 rather than 180, rounding maps
 * negative angles back into range, and clear discards earlier samples. The average is never read
 * half-rebuilt while another thread keeps adding samples.
 */
using System;
using System.Threading;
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
            // 350 and 10 average to 360, not 0. rounding keeps 360 and turns -30 into 330.
            Assert.Equal(360f, dave.getRotate());
            Assert.Equal(360f, dave.rounding(dave.getRotate()));
            Assert.Equal(330f, dave.rounding(-30));

            dave.clear();
            dave.setRotate(90);
            Assert.Equal(90f, dave.getRotate());
        }

        [Fact]
        public void AverageIsNotReadWhileAnotherThreadRebuildsIt()
        {
            // 10と80を交互に15件：平均は 640/15 か 710/15 のどちらか
            DirectionAverager dave = new DirectionAverager();
            for (int i = 0; i < 15; i++) dave.setRotate(i % 2 == 0 ? 10 : 80);
            Thread writer = new Thread(() =>
            {
                for (int i = 15; i < 200000; i++) dave.setRotate(i % 2 == 0 ? 10 : 80);
            });
            writer.Start();
            while (writer.IsAlive)
            {
                // Any value other than the two possible averages would mean the reader saw a
                // partly updated state.
                float avg = dave.getRotate();
                Assert.True(Math.Abs(avg - 640f / 15) < 0.01 || Math.Abs(avg - 710f / 15) < 0.01, avg.ToString());
            }
        }
    }
}
