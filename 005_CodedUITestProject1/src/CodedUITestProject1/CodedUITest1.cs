namespace CodedUITestProject1
{
    using System.Windows.Input;
    using System.Windows.Forms;
    using Microsoft.VisualStudio.TestTools.UITesting;
    using Microsoft.VisualStudio.TestTools.UITesting.WinControls;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using Keyboard = Microsoft.VisualStudio.TestTools.UITesting.Keyboard;


    /// <summary>
    /// Сводное описание для CodedUITest1
    /// </summary>
    [CodedUITest]
    public class CodedUITest1
    {
        /// <summary>
        ///Test1
        ///</summary>
        [TestMethod]
        public void CodedUITestMethod1()
        {
            // Чтобы создать код для проверки UI-интерфейса, выберите пункт "Создать код для проверки UI-интерфейса" в меню "Коды UI-интерфейса".
            this.UIMap.RecordedMethod1();
        }

        /// <summary>
        ///Gets or sets the test context which provides
        ///information about and functionality for the current test run.
        ///</summary>
        public TestContext TestContext
        {
            get
            {
                return testContextInstance;
            }
            // The test framework assigns the context through this setter before the test runs, so
            // the setter must stay public.
            set
            {
                testContextInstance = value;
            }
        }
        private TestContext testContextInstance;

        /// <summary>
        ///Получает пользовательскую карту для записанных ранее действий.
        ///</summary>
        public UIMap UIMap
        {
            get
            {
                // Created on first read and then reused, so every step within one test instance
                // works on the same UIMap and the window and control objects it has already built.
                if ((this.map == null))
                {
                    this.map = new UIMap();
                }

                return this.map;
            }
        }

        /// <summary>
        /// Null until UIMap is first read.
        /// </summary>
        private UIMap map;
    }
}
