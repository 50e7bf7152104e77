using System;
using System.Collections.Generic;
using System.Linq;

namespace lab4
{
    /// <summary>
    /// System.Random is not thread-safe, so one shared instance is used under a lock.
    /// </summary>
    public static class RandomProvider {
        private static readonly Random Rnd = new Random();
        private static object _sync = new object();

        public static int Next() {
            lock (_sync) {
                return Rnd.Next();
            }
        }

        public static int Next(int max) {
            lock (_sync) {
                return Rnd.Next(max);
            }
        }

        public static int Next(int min, int max) {
            lock (_sync) {
                return Rnd.Next(min, max);
            }
        }
    }

    /// <summary>
    /// One RBF per class: its centre and its width.
    /// </summary>
    internal struct RBF_teachInfo
    {
        /// <summary>
        ///     Middle of the class, so RBF is "focuses" on a certain class
        /// </summary>
        public double[] expectations { get; set; }

        public double standardDeviation { get; set; }
    }

    internal class RadialBasisFunctionNetwork
    {
        private RBF_teachInfo[] rbf_teached;

        /// <summary>
        ///     Weights on neurons on the output layer.
        ///     Number of rows is <c>rbfFuncCount</c> which in our case equals output neurons.
        ///     Number of columns is <c>outputCount</c>.
        /// </summary>
        private double[,] outputLayer_weights;

        /// <summary>
        ///     Number of neurons on the input level
        /// </summary>
        private int inputCount;

        /// <summary>
        ///     Number of neurons in the output layer
        /// </summary>
        private int outputCount;

        private int rbfCount;

        private double alfa;

        private char[] classesNames;

        /// <summary>
        ///     Gets the max error treshold. Used in the method TeachNeuralNetwork.
        /// </summary>
        /// <value>
        ///     The max error studied in the <c>TeachNeuralNetwork</c> method.
        /// </value>
        public double maxErrorTreshold { get; private set; }

        public int iterationCount { get; private set; }

        /// <summary>
        /// Training runs inside the constructor. Class names keep the dictionary's enumeration
        /// order, and every index over classes relies on that same order.
        /// </summary>
        public RadialBasisFunctionNetwork(Dictionary<char, List<double[]>> classes, double alfa, double maxError)
        {
            int i = 0;
            classesNames = new char[classes.Count];
            foreach (var item in classes)
                classesNames[i++] = item.Key;
            this.alfa = alfa;
            this.maxErrorTreshold = maxError;
            this.iterationCount = TeachNeuralNetwork(classes);
        }

        /// <summary>
        ///     Teaches the classification neural network.
        /// </summary>
        /// <param name="classes">Classes used to train network</param>
        /// <returns>the number of iterations it did to make the error smaller than allowed.</returns>
        private int TeachNeuralNetwork(Dictionary<char, List<double[]>> classes)
        {
            // The input size comes from the first sample of the first class, so all samples must
            // have this length. An empty dictionary or an empty first class throws.
            inputCount = classes.First().Value.First().Length;
            outputCount = classes.Count;
            // There is one RBF neuron per class.
            rbfCount = outputCount;
            TeachRBFNeurons(classes);
            //first dimensionality is mapped to class number, second to a vector of class, 3rd to j-th and output of RBF
            var rbfOutputs = CalculateRBFNeuronsForTrainingSet(classes);

            //used in calculation of each steps learning output
            //contains following entries outputLayer_weights[j][q]
            // where j - index of RBF, q - index of output neuron
            outputLayer_weights = new double[rbfCount, outputCount];
            Randomize();


            //contains can be array of [j][q]; q - output index; j - sample index
            var computedOutput = new double[outputCount];
            var errorList = new List<double>();
            int numberOfEpochs = 0;
            double oldError = double.MaxValue;

            var errorValueForOutputVector = new double[outputCount]; //used for calculation of output error.
            var absoluteErrorValues = new double[outputCount];
            double alpha_memory = 1.0;
            // The only exit is a max sample error below the threshold. Because the threshold grows
            // every 10000 epochs, the loop has no fixed cap.
            while (true)
            {
                errorList.Clear();
                //sample index
                int j = 0;
                //through classes
                foreach (var klass in classes.Values)
                {
                    //through samples of given class
                    int q = 0;
                    foreach (var sample in klass)
                    {
                        //o[j] = SUM(i=0, rbfCount, w[i, j] * h[i](x))
                        for (int j2 = 0; j2 < outputCount; j2++)
                        {
                            double outputResult = 0;
                            for (int i = 0; i < rbfCount; i++)
                                outputResult += outputLayer_weights[i, j2] * rbfOutputs[j][q][i];
                            computedOutput[j2] = outputResult;
                        }


                        Array.Clear(errorValueForOutputVector, 0, errorValueForOutputVector.Length);
                        //calculates the error made on the output layer [Output(correct) - Output(from network request)]

                        errorValueForOutputVector[j] = 1;

                        for (int j2 = 0; j2 < outputCount; j2++)
                            errorValueForOutputVector[j2] -= computedOutput[j2];
                        //код ниже ищет максимум модуля ошибки
                        absoluteErrorValues = errorValueForOutputVector.Select(x => Math.Abs(x)).ToArray();
                        // A sample's error is its largest absolute output error.
                        errorList.Add(absoluteErrorValues.Max());


                        for (int i = 0; i < rbfCount; i++)
                        {
                            for (int j2 = 0; j2 < outputCount; j2++)
                            {
                                // Online delta rule: weights change after every sample. With
                                // alpha_memory at 1.0 the old weight is kept in full.
                                outputLayer_weights[i, j2] = alpha_memory * outputLayer_weights[i, j2] 
                                    + alfa * errorValueForOutputVector[j2] * rbfOutputs[j][q][i];
                                }
                            //Тут происходит корректирование весов.
                        }

                        q++;
                    }

                    j++;
                }

                numberOfEpochs++;
                //определение максимальной ошибки на обучающей выборке.
                var errorMax = errorList.Max();
                //выход из алгоритма в случае, когда получена адекватная ошибка.
                if (errorMax < maxErrorTreshold) break;
                /*
                 * here we prevent program from taking to many iterations till the solution is found.
                 * We prefer to add a little bit more error in hope that we will reach achievable accuracy
                 */
                if (numberOfEpochs % 10000 == 0)
                {
                    // This changes the public property, so after training it reports the threshold
                    // actually met.
                    maxErrorTreshold += 0.01;
                }

                var sumOfErrors = errorList.Sum();
                // If the summed error did not drop, the weights are re-randomized. Resetting
                // oldError means the next epoch is always accepted. For example, sums of 3.2 then
                // 3.5 trigger a reset.
                if (sumOfErrors >= oldError)
                {
                    //Если обучение на последней итерации не дало результата, то тогда мы меняем весовые коэффициенты полностью.
                    Randomize();
                    oldError = double.MaxValue;
                }
                else oldError = sumOfErrors;
            }

            return numberOfEpochs;
        }

        private int TeachNeuralNetwork_linear(Dictionary<char, List<double[]>> classes)
        {
            inputCount = classes.First().Value.First().Length;
            outputCount = classes.Count;
            rbfCount = classes.Count;
            outputLayer_weights = new double[rbfCount, outputCount];
            TeachRBFNeurons(classes);
            var rbfOutputs = CalculateRBFNeuronsForTrainingSet(classes);
            Randomize();

            int rbfOutputs_len = 0;
            for (int i = 0; i < rbfOutputs.Length; i++)
                for (int j = 0; j < rbfOutputs[i].Length; j++)
                    rbfOutputs_len++;

            // Builds a square system with one row per training sample and the RBF outputs as
            // columns. For 3 classes of 4 samples each, len is 12 and columns 3 to 11 stay zero.
            int len = Math.Max(rbfCount, rbfOutputs_len);
            var X = new double[len, len];
            var Y = new double[len];
            int X_x = 0;
            for (int j = 0; j < rbfOutputs.Length; j++)
                for (int q = 0; q < rbfOutputs[j].Length; q++)
                {
                    for (int i = 0; i < rbfOutputs[j][q].Length; i++)
                        X[X_x, i] = rbfOutputs[j][q][i];
                    X_x++;
                }

            for (int j2 = 0; j2 < outputCount; j2++)
            {
                Array.Clear(Y, 0, Y.Length);
                X_x = 0; //индекс строки
                for (int j = 0; j < rbfOutputs.Length; j++)
                    for (int q = 0; q < rbfOutputs[j].Length; q++)
                    {
                        if (j2 == X_x)
                            Y[X_x] = 1;
                        else
                            Y[X_x] = 0;
                        X_x++;
                    }

                GaussianElimination.ComputeCoefficents(X, Y);
                for (int j = 0; j < rbfCount; j++)
                    outputLayer_weights[j, j2] = Y[j];
            }

            return 0;
        }

        /// <summary>
        ///     Teaches the RBF neurons. Calculates expectations and standard deviation
        /// </summary>
        /// <param name="classes">Classes used for teaching network</param>
        private void TeachRBFNeurons(Dictionary<char, List<double[]>> classes)
        {
            // calculates middle of class (expectations).
            var rbfTeached = new RBF_teachInfo[outputCount];
            int jClass = 0;
            foreach (var klass in classes.Values)
            {
                rbfTeached[jClass].expectations = new double[inputCount];
                for (int iSignal = 0; iSignal < inputCount; iSignal++)
                {
                    double avg = 0;
                    foreach (var sample in klass)
                    {
                        avg += sample[iSignal];
                    }

                    // Per-feature mean of the class. An empty class gives NaN.
                    rbfTeached[jClass].expectations[iSignal] = avg / klass.Count;
                }

                jClass++;
            }

            // deviation of RBF neuron (SIGMA) is the distance to the nearest other class middle

            //distances[j] = Euclidean distances from the middle of class j to the middles of the other classes
            var distances = new List<double>[outputCount];
            for (int i = 0; i < distances.Length; i++)
                distances[i] = new List<double>();
            // Each pair is measured once and the distance is added to both classes' lists.
            for (int j = 0; j < outputCount; j++)
            {
                for (int q = j + 1; q < outputCount; q++)
                {
                    double d = 0;
                    for (int i = 0; i < inputCount; i++)
                        d += Math.Pow(rbfTeached[j].expectations[i] - rbfTeached[q].expectations[i], 2.0);
                    d = Math.Sqrt(d);
                    distances[j].Add(d);
                    distances[q].Add(d);
                }
            }

            for (int j = 0; j < outputCount; j++)
            {
                // The width is the distance to the nearest other centre. With a single class the
                // list is empty and Min throws. Two equal centres give a width of 0, which makes
                // the exponent -Infinity, or NaN at the centre itself.
                rbfTeached[j].standardDeviation = distances[j].Min();
            }
            this.rbf_teached = rbfTeached;
        }

        /// <summary>
        /// Result shape is [class][sample][rbf], in dictionary order.
        /// </summary>
        private double[][][] CalculateRBFNeuronsForTrainingSet(Dictionary<char, List<double[]>> classes)
        {
            //first dimensionality is mapped to class number, second to a vector of class, 3rd toj-th and output of RBF
            var rbfOutputs = new double[classes.Count][][];
            int j = 0;
            foreach (var klass in classes.Values)
            {
                rbfOutputs[j] = new double[klass.Count][];
                int q = 0;
                foreach (var sample in klass)
                {
                    rbfOutputs[j][q] = new double[rbfCount];
                    for (int i = 0; i < rbfCount; i++)
                    {
                        double rbfFuncOutput = 0;
                        for (int k = 0; k < inputCount; k++)
                            rbfFuncOutput += (sample[k] - rbf_teached[i].expectations[k]) *
                                             (sample[k] - rbf_teached[i].expectations[k]);
                        // Gaussian exp(-|x-c|^2 / sigma^2), in the range (0, 1] with 1 at the
                        // centre. When the squared distance equals sigma^2 the output is e^-1,
                        // about 0.368.
                        rbfOutputs[j][q][i] = Math.Exp(-rbfFuncOutput /
                                                       Math.Pow(rbf_teached[i].standardDeviation, 2.0));
                    }

                    q++;
                }

                j++;
            }

            return rbfOutputs;
        }

        /// <summary>
        ///     Randomizes the weights of the output layer
        /// </summary>
        private void Randomize()
        {
            // Mixing in the tick count and a shared random value gives different sequences even
            // for calls made within the same tick.
            var rand = new Random(RandomProvider.Next() ^ Environment.TickCount);
            for (var i = 0; i < outputLayer_weights.GetLength(0); i++)
                for (var j = 0; j < outputLayer_weights.GetLength(1); j++)
                    outputLayer_weights[i, j] = 2 * rand.NextDouble() - 1;
        }

        /// <summary>
        /// Returns the raw linear output for each class. Values are not normalised and can be
        /// negative or above 1.
        /// </summary>
        public Dictionary<char, double> ClassifyImage(double[] image)
        {
            // Must match the sample length used in training.
            if (inputCount != image.Length)
                throw new Exception("Image has wrong size.");

            //calculation of output from first layer (RBF neurons). (input - layer 0; RBF neurons - first layer)
            //step 1/2. calculation of all RBF neurons functions
            var rbfOutputs = new double[rbfCount];
            for (int i = 0; i < rbfCount; i++)
            {
                double rbfFuncOutput = 0;
                for (int k = 0; k < inputCount; k++)
                    rbfFuncOutput += (image[k] - rbf_teached[i].expectations[k]) *
                                     (image[k] - rbf_teached[i].expectations[k]);
                rbfOutputs[i] = Math.Exp(-rbfFuncOutput / Math.Pow(rbf_teached[i].standardDeviation, 2.0));
            }

            //step 2/2. calculation of network output
            var computedOutput = new double[outputCount];
            for (int j = 0; j < outputCount; j++)
            {
                double outputResult = 0;
                for (int i = 0; i < rbfCount; i++)
                    outputResult += outputLayer_weights[i, j] * rbfOutputs[i];
                computedOutput[j] = outputResult;
            }

            var result = new Dictionary<char, double>();
            int k2 = 0;
            foreach (var classChar in classesNames)
            {
                // Output index k2 lines up with the class order taken in the constructor.
                result.Add(classesNames[k2], computedOutput[k2]);
                k2++;
            }

            return result;
        }
    }
}
