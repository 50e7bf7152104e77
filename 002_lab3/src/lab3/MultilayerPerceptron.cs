using System;
using System.Collections.Generic;
using System.Linq;

namespace lab3
{
    /// <summary>
    ///     Perceptron with one hidden layer, taught by backpropagation on images of 1 and -1
    /// </summary>
    internal class MultilayerPerceptron
    {
        /// <summary>
        ///     Weights from the input to the hidden layer [i, j]: i - input, j - hidden neuron
        /// </summary>
        private double[,] hiddenLayer_weights;

        private double[] hiddenLayer_thresholds;

        /// <summary>
        ///     Weights from the hidden to the output layer [j, k]: j - hidden neuron, k - output neuron
        /// </summary>
        private double[,] outputLayer_weights;

        private double[] outputLayer_thresholds;

        private int inputCount;

        private int hiddenCount;

        private int outputCount;

        /// <summary>
        ///     Learning rate of the output layer
        /// </summary>
        private double alfa;

        /// <summary>
        ///     Learning rate of the hidden layer
        /// </summary>
        private double beta;

        private char[] classesNames;

        private double maxErrorTreshold;

        public int iterationCount { get; private set; }

        public MultilayerPerceptron(Dictionary<char, List<int[]>> classes, double alfa, double beta, double maxError)
        {
            classesNames = classes.Keys.ToArray();
            this.alfa = alfa;
            this.beta = beta;
            this.maxErrorTreshold = maxError;
            this.iterationCount = TeachNeuralNetwork(classes);
        }

        /// <summary>
        ///     Teaches the network until the largest output error on the training set is below the threshold.
        /// </summary>
        /// <returns>the number of epochs it took</returns>
        private int TeachNeuralNetwork(Dictionary<char, List<int[]>> classes)
        {
            inputCount = classes.First().Value.First().Length;
            outputCount = classes.Count;
            // geometric pyramid rule
            hiddenCount = Math.Max(outputCount, (int)Math.Sqrt(inputCount * outputCount));
            hiddenLayer_weights = new double[inputCount, hiddenCount];
            hiddenLayer_thresholds = new double[hiddenCount];
            outputLayer_weights = new double[hiddenCount, outputCount];
            outputLayer_thresholds = new double[outputCount];
            Randomize();

            var hidden = new double[hiddenCount];
            var output = new double[outputCount];
            var outputErrors = new double[outputCount];
            var hiddenErrors = new double[hiddenCount];
            int numberOfEpochs = 0;
            while (true)
            {
                double errorMax = 0;
                //k - index of the class, the output neuron that must give 1
                int k = 0;
                foreach (var klass in classes.Values)
                {
                    foreach (var sample in klass)
                    {
                        Compute(sample, hidden, output);

                        for (int q = 0; q < outputCount; q++)
                        {
                            var error = (q == k ? 1 : 0) - output[q];
                            errorMax = Math.Max(errorMax, Math.Abs(error));
                            outputErrors[q] = output[q] * (1 - output[q]) * error;
                        }

                        for (int j = 0; j < hiddenCount; j++)
                        {
                            double sum = 0;
                            for (int q = 0; q < outputCount; q++)
                                sum += outputErrors[q] * outputLayer_weights[j, q];
                            hiddenErrors[j] = hidden[j] * (1 - hidden[j]) * sum;
                        }

                        //корректирование весов выходного слоя
                        for (int q = 0; q < outputCount; q++)
                        {
                            for (int j = 0; j < hiddenCount; j++)
                                outputLayer_weights[j, q] += alfa * outputErrors[q] * hidden[j];
                            outputLayer_thresholds[q] += alfa * outputErrors[q];
                        }

                        //корректирование весов скрытого слоя
                        for (int j = 0; j < hiddenCount; j++)
                        {
                            for (int i = 0; i < inputCount; i++)
                                hiddenLayer_weights[i, j] += beta * hiddenErrors[j] * sample[i];
                            hiddenLayer_thresholds[j] += beta * hiddenErrors[j];
                        }
                    }

                    k++;
                }

                numberOfEpochs++;
                if (errorMax < maxErrorTreshold) break;
                //если точность недостижима, допускаем немного большую ошибку
                if (numberOfEpochs % 10000 == 0)
                    maxErrorTreshold += 0.01;
            }

            return numberOfEpochs;
        }

        private void Compute(int[] image, double[] hidden, double[] output)
        {
            for (int j = 0; j < hiddenCount; j++)
            {
                double sum = hiddenLayer_thresholds[j];
                for (int i = 0; i < inputCount; i++)
                    sum += hiddenLayer_weights[i, j] * image[i];
                hidden[j] = Sigmoid(sum);
            }

            for (int q = 0; q < outputCount; q++)
            {
                double sum = outputLayer_thresholds[q];
                for (int j = 0; j < hiddenCount; j++)
                    sum += outputLayer_weights[j, q] * hidden[j];
                output[q] = Sigmoid(sum);
            }
        }

        private static double Sigmoid(double x)
        {
            return 1.0 / (1.0 + Math.Exp(-x));
        }

        /// <summary>
        ///     Randomizes all weights and thresholds, scaled so that the sums do not saturate
        /// </summary>
        private void Randomize()
        {
            var rand = new Random();
            var inputScale = 1.0 / Math.Sqrt(inputCount);
            var hiddenScale = 1.0 / Math.Sqrt(hiddenCount);
            for (var j = 0; j < hiddenCount; j++)
            {
                for (var i = 0; i < inputCount; i++)
                    hiddenLayer_weights[i, j] = (2 * rand.NextDouble() - 1) * inputScale;
                hiddenLayer_thresholds[j] = (2 * rand.NextDouble() - 1) * inputScale;
                for (var q = 0; q < outputCount; q++)
                    outputLayer_weights[j, q] = (2 * rand.NextDouble() - 1) * hiddenScale;
            }
            for (var q = 0; q < outputCount; q++)
                outputLayer_thresholds[q] = (2 * rand.NextDouble() - 1) * hiddenScale;
        }

        public Dictionary<char, double> ClassifyImage(int[] image)
        {
            if (inputCount != image.Length)
                throw new Exception("Image has wrong size.");

            var hidden = new double[hiddenCount];
            var output = new double[outputCount];
            Compute(image, hidden, output);

            var result = new Dictionary<char, double>();
            for (int k = 0; k < outputCount; k++)
                result.Add(classesNames[k], output[k]);
            return result;
        }
    }
}
