/*
 * Tests three neural networks on 5×5 letter images, in which '#' becomes 1 and every other
 * character −1. The perceptron must recognize each letter both clean and noised. The radial basis
 * network must loosen a very small error limit before it stops. The Hopfield network must stop
 * when its neuron states keep alternating.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace UnitTestProject1
{
    [TestClass]
    public class PerceptronTests
    {
        private static int[] Image(string pixels)
        {
            return pixels.Select(c => c == '#' ? 1 : -1).ToArray();
        }

        [TestMethod]
        public void TeachAndRecognize()
        {
            var patterns = new Dictionary<char, int[]>
            {
                { 'X', Image("#...#" + ".#.#." + "..#.." + ".#.#." + "#...#") },
                { 'O', Image(".###." + "#...#" + "#...#" + "#...#" + ".###.") },
                { 'T', Image("#####" + "..#.." + "..#.." + "..#.." + "..#..") },
            };
            var material = patterns.ToDictionary(p => p.Key, p => new List<int[]> { p.Value });
            // With 25 inputs and 3 classes, the hidden layer gets max(3, (int)√75) = 8 neurons.
            // Training ends once every output is within 0.05 of its target of 1 or 0, and that
            // limit grows by 0.01 every 10000 epochs.
            var perceptron = new lab3.MultilayerPerceptron(material, 1.2, 0.9, 0.05);
            Assert.IsTrue(perceptron.iterationCount > 0);

            foreach (var pattern in patterns)
            {
                var noised = lab2.HopfieldNetwork.ApplyNoiseOnImage(pattern.Value, 4);
                // Both the clean and the noised image must give their own letter the largest
                // output.
                foreach (var image in new[] { pattern.Value, noised })
                {
                    var result = perceptron.ClassifyImage(image);
                    Assert.AreEqual(pattern.Key, result.OrderByDescending(r => r.Value).First().Key);
                }
            }
        }

        [TestMethod]
        public void RadialBasisNetworkCountsAllEpochs()
        {
            var patterns = new Dictionary<char, string[]>
            {
                { 'X', new[] { "#...#.#.#...#...#.#.#...#", "#...#.#.#...#...#.#.##..#" } },
                { 'O', new[] { ".###.#...##...##...#.###.", ".###.#...##...##..##.###." } },
                { 'T', new[] { "#####..#....#....#....#..", "#####..#....#....#...##.." } },
            };
            // Each class has two samples, and the second differs from the first only by one extra
            // '#'. The pixels are converted to doubles.
            var classes = patterns.ToDictionary(p => p.Key, p => p.Value.Select(i => Image(i).Select(x => (double)x).ToArray()).ToList());
            // an error limit this small is loosened every 10000 epochs before training stops
            var network = new lab4.RadialBasisFunctionNetwork(classes, 0.3, 0.001);
            Assert.IsTrue(network.maxErrorTreshold > 0.001);
            Assert.IsTrue(network.iterationCount > 10000);
        }

        [TestMethod]
        public void HopfieldNetworkStopsWhenStatesAlternate()
        {
            var network = new lab2.HopfieldNetwork(new List<int[]> { new[] { 1, 1 } });
            // updated together, the two neurons swap their states at every step
            var recognize = Task.Run(() => network.RecognizeImage(new[] { 1, -1 }));
            // Wait returns false if recognition is still running after two seconds, which would
            // mean the alternating states never ended the loop.
            Assert.IsTrue(recognize.Wait(2000));
        }
    }
}
