namespace CodedUITestProject1
{
    using System;
    using System.CodeDom.Compiler;
    using System.Windows.Input;
    using System.Windows.Forms;
    using System.Drawing;
    using Microsoft.VisualStudio.TestTools.UITesting;
    using Microsoft.VisualStudio.TestTools.UITesting.WinControls;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using Keyboard = Microsoft.VisualStudio.TestTools.UITesting.Keyboard;


    [GeneratedCode("Coded UITest Builder", "11.0.60315.1")]
    public class UIMap
    {

        /// <summary>
        /// RecordedMethod1 - Use 'RecordedMethod1Params' to pass parameters into this method.
        /// </summary>
        public void RecordedMethod1()
        {
            #region Variable Declarations
            WinButton uIItemButton = this.UIТИлр1Window.UIItemWindow.UIItemButton;
            WinList uIПросмотрэлементовList = this.UIОткрытиеWindow.UIShellViewClient.UIПросмотрэлементовList;
            WinEdit uIТипEdit = this.UIОткрытиеWindow.UIItemWindow.UIItem2800txtListItem.UIТипEdit;
            WinButton uIItemButton1 = this.UIТИлр1Window.UIItemWindow1.UIItemButton;
            WinEdit uIИмяEdit = this.UIОткрытиеWindow.UIItemWindow.UIНовыйтекстовыйдокумеListItem.UIИмяEdit;
            WinEdit uITxbKeyEdit = this.UIТИлр1Window.UITxbKeyWindow.UITxbKeyEdit;
            WinButton uIЗашифроватьButton = this.UIТИлр1Window.UIЗашифроватьWindow.UIЗашифроватьButton;
            WinButton uIРасшифроватьButton = this.UIТИлр1Window.UIРасшифроватьWindow.UIРасшифроватьButton;
            WinButton uIПровестиButton = this.UIТИлр1Window.UIПровестиWindow.UIПровестиButton;
            #endregion

            Mouse.Click(uIItemButton, new Point(19, 18));

            Mouse.StartDragging(uIПросмотрэлементовList, new Point(474, 171));

            Mouse.StopDragging(uIПросмотрэлементовList, 0, -6);

            Mouse.DoubleClick(uIТипEdit, new Point(34, 10));

            Mouse.DoubleClick(uIItemButton1, new Point(12, 12));

            Mouse.DoubleClick(uIПросмотрэлементовList, new Point(465, 173));
            Mouse.StartDragging(uIПросмотрэлементовList, new Point(473, 183));
            Mouse.StopDragging(uIПросмотрэлементовList, -2, 20);

            Mouse.Click(uIПросмотрэлементовList, new Point(473, 229));

            Mouse.DoubleClick(uIИмяEdit, new Point(99, 4));

            uITxbKeyEdit.Text = this.RecordedMethod1Params.UITxbKeyEditText;

            Keyboard.SendKeys(uITxbKeyEdit, this.RecordedMethod1Params.UITxbKeyEditSendKeys, ModifierKeys.None);


            Keyboard.SendKeys(uITxbKeyEdit, this.RecordedMethod1Params.UITxbKeyEditSendKeys1, ModifierKeys.Alt);

            uITxbKeyEdit.Text = this.RecordedMethod1Params.UITxbKeyEditText1;

            Mouse.Click(uIЗашифроватьButton, new Point(38, 12));

            Mouse.Click(uIРасшифроватьButton, new Point(52, 10));

            Mouse.Click(uIПровестиButton, new Point(52, 12));

            uITxbKeyEdit.Text = this.RecordedMethod1Params.UITxbKeyEditText2;

            Mouse.Click(uIЗашифроватьButton, new Point(79, 17));

            Mouse.Click(uIРасшифроватьButton, new Point(27, 5));

            Mouse.Click(uIПровестиButton, new Point(40, 13));
        }

        #region Properties
        public virtual RecordedMethod1Params RecordedMethod1Params
        {
            get
            {
                if ((this.mRecordedMethod1Params == null))
                {
                    this.mRecordedMethod1Params = new RecordedMethod1Params();
                }
                return this.mRecordedMethod1Params;
            }
        }
        
        /// <summary>
        /// Получение UIТИлр1Window
        /// </summary>
        public UIТИлр1Window UIТИлр1Window
        {
            get
            {
                if ((this.mUIТИлр1Window == null))
                {
                    this.mUIТИлр1Window = new UIТИлр1Window();
                }
                return this.mUIТИлр1Window;
            }
        }
        
        /// <summary>
        /// Получение UIОткрытиеWindow
        /// </summary>
        public UIОткрытиеWindow UIОткрытиеWindow
        {
            get
            {
                if ((this.mUIОткрытиеWindow == null))
                {
                    this.mUIОткрытиеWindow = new UIОткрытиеWindow();
                }
                return this.mUIОткрытиеWindow;
            }
        }
        #endregion

        #region Fields
        private RecordedMethod1Params mRecordedMethod1Params;
        
        private UIТИлр1Window mUIТИлр1Window;
        
        private UIОткрытиеWindow mUIОткрытиеWindow;
        #endregion
    }
    
    /// <summary>
    /// Параметры, передаваемые RecordedMethod1. Используйте класс RecordedMethod1Params для настройки параметров, которые передаются в RecordedMethod1 при воспроизведении.
    /// </summary>
    [GeneratedCode("Coded UITest Builder", "11.0.60315.1")]
    public class RecordedMethod1Params
    {
        #region Fields
        /// <summary>
        /// Текущее значение: 
        /// </summary>
        public string UITxbKeyEditText = "";
        public string UITxbKeyEditSendKeys = "{Back}{LMenu}";
        public string UITxbKeyEditSendKeys1 = "{LShiftKey}";
        public string UITxbKeyEditText1 = "ASDFE";
        public string UITxbKeyEditText2 = "ASDFES";
        #endregion
    }

    [GeneratedCode("Coded UITest Builder", "11.0.60315.1")]
    public class UIТИлр1Window : WinWindow
    {
        
        public UIТИлр1Window()
        {
            #region Search Criteria
            this.SearchProperties[WinWindow.PropertyNames.Name] = "ТИ л/р№1";
            this.SearchProperties.Add(new PropertyExpression(WinWindow.PropertyNames.ClassName, "WindowsForms10.Window", PropertyExpressionOperator.Contains));
            this.WindowTitles.Add("ТИ л/р№1");
            #endregion
        }
        
        #region Properties
        public UIItemWindow UIItemWindow
        {
            get
            {
                if ((this.mUIItemWindow == null))
                {
                    this.mUIItemWindow = new UIItemWindow(this);
                }
                return this.mUIItemWindow;
            }
        }
        
        public UIItemWindow1 UIItemWindow1
        {
            get
            {
                if ((this.mUIItemWindow1 == null))
                {
                    this.mUIItemWindow1 = new UIItemWindow1(this);
                }
                return this.mUIItemWindow1;
            }
        }
        
        public UITxbKeyWindow UITxbKeyWindow
        {
            get
            {
                if ((this.mUITxbKeyWindow == null))
                {
                    this.mUITxbKeyWindow = new UITxbKeyWindow(this);
                }
                return this.mUITxbKeyWindow;
            }
        }
        
        public UIЗашифроватьWindow UIЗашифроватьWindow
        {
            get
            {
                if ((this.mUIЗашифроватьWindow == null))
                {
                    this.mUIЗашифроватьWindow = new UIЗашифроватьWindow(this);
                }
                return this.mUIЗашифроватьWindow;
            }
        }
        
        public UIРасшифроватьWindow UIРасшифроватьWindow
        {
            get
            {
                if ((this.mUIРасшифроватьWindow == null))
                {
                    this.mUIРасшифроватьWindow = new UIРасшифроватьWindow(this);
                }
                return this.mUIРасшифроватьWindow;
            }
        }
        
        public UIПровестиWindow UIПровестиWindow
        {
            get
            {
                if ((this.mUIПровестиWindow == null))
                {
                    this.mUIПровестиWindow = new UIПровестиWindow(this);
                }
                return this.mUIПровестиWindow;
            }
        }
        #endregion
        
        #region Fields
        private UIItemWindow mUIItemWindow;
        
        private UIItemWindow1 mUIItemWindow1;
        
        private UITxbKeyWindow mUITxbKeyWindow;
        
        private UIЗашифроватьWindow mUIЗашифроватьWindow;
        
        private UIРасшифроватьWindow mUIРасшифроватьWindow;
        
        private UIПровестиWindow mUIПровестиWindow;
        #endregion
    }
    
    [GeneratedCode("Coded UITest Builder", "11.0.60315.1")]
    public class UIItemWindow : WinWindow
    {
        
        public UIItemWindow(UITestControl searchLimitContainer) : 
                base(searchLimitContainer)
        {
            #region Search Criteria
            this.SearchProperties[WinWindow.PropertyNames.ControlName] = "brouseMassageFileButton";
            this.WindowTitles.Add("ТИ л/р№1");
            #endregion
        }
        
        #region Properties
        public WinButton UIItemButton
        {
            get
            {
                if ((this.mUIItemButton == null))
                {
                    this.mUIItemButton = new WinButton(this);
                    #region Search Criteria
                    this.mUIItemButton.SearchProperties[WinButton.PropertyNames.Name] = "...";
                    this.mUIItemButton.WindowTitles.Add("ТИ л/р№1");
                    #endregion
                }
                return this.mUIItemButton;
            }
        }
        #endregion
        
        #region Fields
        private WinButton mUIItemButton;
        #endregion
    }
    
    [GeneratedCode("Coded UITest Builder", "11.0.60315.1")]
    public class UIItemWindow1 : WinWindow
    {
        
        public UIItemWindow1(UITestControl searchLimitContainer) : 
                base(searchLimitContainer)
        {
            #region Search Criteria
            this.SearchProperties[WinWindow.PropertyNames.ControlName] = "brouseCriptoFileButton";
            this.WindowTitles.Add("ТИ л/р№1");
            #endregion
        }
        
        #region Properties
        public WinButton UIItemButton
        {
            get
            {
                if ((this.mUIItemButton == null))
                {
                    this.mUIItemButton = new WinButton(this);
                    #region Search Criteria
                    this.mUIItemButton.SearchProperties[WinButton.PropertyNames.Name] = "...";
                    this.mUIItemButton.WindowTitles.Add("ТИ л/р№1");
                    #endregion
                }
                return this.mUIItemButton;
            }
        }
        #endregion
        
        #region Fields
        private WinButton mUIItemButton;
        #endregion
    }
    
    [GeneratedCode("Coded UITest Builder", "11.0.60315.1")]
    public class UITxbKeyWindow : WinWindow
    {
        
        public UITxbKeyWindow(UITestControl searchLimitContainer) : 
                base(searchLimitContainer)
        {
            #region Search Criteria
            this.SearchProperties[WinWindow.PropertyNames.ControlName] = "txbKey";
            this.WindowTitles.Add("ТИ л/р№1");
            #endregion
        }
        
        #region Properties
        public WinEdit UITxbKeyEdit
        {
            get
            {
                if ((this.mUITxbKeyEdit == null))
                {
                    this.mUITxbKeyEdit = new WinEdit(this);
                    #region Search Criteria
                    this.mUITxbKeyEdit.WindowTitles.Add("ТИ л/р№1");
                    #endregion
                }
                return this.mUITxbKeyEdit;
            }
        }
        #endregion
        
        #region Fields
        private WinEdit mUITxbKeyEdit;
        #endregion
    }
    
    [GeneratedCode("Coded UITest Builder", "11.0.60315.1")]
    public class UIЗашифроватьWindow : WinWindow
    {
        
        public UIЗашифроватьWindow(UITestControl searchLimitContainer) : 
                base(searchLimitContainer)
        {
            #region Search Criteria
            this.SearchProperties[WinWindow.PropertyNames.ControlName] = "сriptButton";
            this.WindowTitles.Add("ТИ л/р№1");
            #endregion
        }
        
        #region Properties
        public WinButton UIЗашифроватьButton
        {
            get
            {
                if ((this.mUIЗашифроватьButton == null))
                {
                    this.mUIЗашифроватьButton = new WinButton(this);
                    #region Search Criteria
                    this.mUIЗашифроватьButton.SearchProperties[WinButton.PropertyNames.Name] = "Зашифровать";
                    this.mUIЗашифроватьButton.WindowTitles.Add("ТИ л/р№1");
                    #endregion
                }
                return this.mUIЗашифроватьButton;
            }
        }
        #endregion
        
        #region Fields
        private WinButton mUIЗашифроватьButton;
        #endregion
    }
    
    [GeneratedCode("Coded UITest Builder", "11.0.60315.1")]
    public class UIРасшифроватьWindow : WinWindow
    {
        
        public UIРасшифроватьWindow(UITestControl searchLimitContainer) : 
                base(searchLimitContainer)
        {
            #region Search Criteria
            this.SearchProperties[WinWindow.PropertyNames.ControlName] = "encriptButton";
            this.WindowTitles.Add("ТИ л/р№1");
            #endregion
        }
        
        #region Properties
        public WinButton UIРасшифроватьButton
        {
            get
            {
                if ((this.mUIРасшифроватьButton == null))
                {
                    this.mUIРасшифроватьButton = new WinButton(this);
                    #region Search Criteria
                    this.mUIРасшифроватьButton.SearchProperties[WinButton.PropertyNames.Name] = "Расшифровать";
                    this.mUIРасшифроватьButton.WindowTitles.Add("ТИ л/р№1");
                    #endregion
                }
                return this.mUIРасшифроватьButton;
            }
        }
        #endregion
        
        #region Fields
        private WinButton mUIРасшифроватьButton;
        #endregion
    }
    
    [GeneratedCode("Coded UITest Builder", "11.0.60315.1")]
    public class UIПровестиWindow : WinWindow
    {
        
        public UIПровестиWindow(UITestControl searchLimitContainer) : 
                base(searchLimitContainer)
        {
            #region Search Criteria
            this.SearchProperties[WinWindow.PropertyNames.ControlName] = "KasiskButton";
            this.WindowTitles.Add("ТИ л/р№1");
            #endregion
        }
        
        #region Properties
        public WinButton UIПровестиButton
        {
            get
            {
                if ((this.mUIПровестиButton == null))
                {
                    this.mUIПровестиButton = new WinButton(this);
                    #region Search Criteria
                    this.mUIПровестиButton.SearchProperties[WinButton.PropertyNames.Name] = "Провести";
                    this.mUIПровестиButton.WindowTitles.Add("ТИ л/р№1");
                    #endregion
                }
                return this.mUIПровестиButton;
            }
        }
        #endregion
        
        #region Fields
        private WinButton mUIПровестиButton;
        #endregion
    }
    
    [GeneratedCode("Coded UITest Builder", "11.0.60315.1")]
    public class UIОткрытиеWindow : WinWindow
    {
        
        public UIОткрытиеWindow()
        {
            #region Search Criteria
            this.SearchProperties[WinWindow.PropertyNames.Name] = "Открытие";
            this.SearchProperties[WinWindow.PropertyNames.ClassName] = "#32770";
            this.WindowTitles.Add("Открытие");
            #endregion
        }
        
        #region Properties
        public UIShellViewClient UIShellViewClient
        {
            get
            {
                if ((this.mUIShellViewClient == null))
                {
                    this.mUIShellViewClient = new UIShellViewClient(this);
                }
                return this.mUIShellViewClient;
            }
        }
        
        public UIItemWindow2 UIItemWindow
        {
            get
            {
                if ((this.mUIItemWindow == null))
                {
                    this.mUIItemWindow = new UIItemWindow2(this);
                }
                return this.mUIItemWindow;
            }
        }
        #endregion
        
        #region Fields
        private UIShellViewClient mUIShellViewClient;
        
        private UIItemWindow2 mUIItemWindow;
        #endregion
    }
    
    [GeneratedCode("Coded UITest Builder", "11.0.60315.1")]
    public class UIShellViewClient : WinClient
    {
        
        public UIShellViewClient(UITestControl searchLimitContainer) : 
                base(searchLimitContainer)
        {
            #region Search Criteria
            this.SearchProperties[WinControl.PropertyNames.Name] = "Просмотр папок оболочки";
            this.WindowTitles.Add("Открытие");
            #endregion
        }
        
        #region Properties
        public WinList UIПросмотрэлементовList
        {
            get
            {
                if ((this.mUIПросмотрэлементовList == null))
                {
                    this.mUIПросмотрэлементовList = new WinList(this);
                    #region Search Criteria
                    this.mUIПросмотрэлементовList.SearchProperties[WinList.PropertyNames.Name] = "Просмотр элементов";
                    this.mUIПросмотрэлементовList.WindowTitles.Add("Открытие");
                    #endregion
                }
                return this.mUIПросмотрэлементовList;
            }
        }
        #endregion
        
        #region Fields
        private WinList mUIПросмотрэлементовList;
        #endregion
    }
    
    [GeneratedCode("Coded UITest Builder", "11.0.60315.1")]
    public class UIItemWindow2 : WinWindow
    {
        
        public UIItemWindow2(UITestControl searchLimitContainer) : 
                base(searchLimitContainer)
        {
            #region Search Criteria
            this.SearchProperties[WinWindow.PropertyNames.AccessibleName] = "Просмотр элементов";
            this.SearchProperties[WinWindow.PropertyNames.ClassName] = "DirectUIHWND";
            this.WindowTitles.Add("Открытие");
            #endregion
        }
        
        #region Properties
        public UIItem2800txtListItem UIItem2800txtListItem
        {
            get
            {
                if ((this.mUIItem2800txtListItem == null))
                {
                    this.mUIItem2800txtListItem = new UIItem2800txtListItem(this);
                }
                return this.mUIItem2800txtListItem;
            }
        }
        
        public UIНовыйтекстовыйдокумеListItem UIНовыйтекстовыйдокумеListItem
        {
            get
            {
                if ((this.mUIНовыйтекстовыйдокумеListItem == null))
                {
                    this.mUIНовыйтекстовыйдокумеListItem = new UIНовыйтекстовыйдокумеListItem(this);
                }
                return this.mUIНовыйтекстовыйдокумеListItem;
            }
        }
        #endregion
        
        #region Fields
        private UIItem2800txtListItem mUIItem2800txtListItem;
        
        private UIНовыйтекстовыйдокумеListItem mUIНовыйтекстовыйдокумеListItem;
        #endregion
    }
    
    [GeneratedCode("Coded UITest Builder", "11.0.60315.1")]
    public class UIItem2800txtListItem : WinListItem
    {
        
        public UIItem2800txtListItem(UITestControl searchLimitContainer) : 
                base(searchLimitContainer)
        {
            #region Search Criteria
            this.SearchProperties[WinListItem.PropertyNames.Name] = "2800.txt";
            this.WindowTitles.Add("Открытие");
            #endregion
        }
        
        #region Properties
        public WinEdit UIТипEdit
        {
            get
            {
                if ((this.mUIТипEdit == null))
                {
                    this.mUIТипEdit = new WinEdit(this);
                    #region Search Criteria
                    this.mUIТипEdit.SearchProperties[WinEdit.PropertyNames.Name] = "Тип";
                    this.mUIТипEdit.WindowTitles.Add("Открытие");
                    #endregion
                }
                return this.mUIТипEdit;
            }
        }
        #endregion
        
        #region Fields
        private WinEdit mUIТипEdit;
        #endregion
    }
    
    [GeneratedCode("Coded UITest Builder", "11.0.60315.1")]
    public class UIНовыйтекстовыйдокумеListItem : WinListItem
    {
        
        public UIНовыйтекстовыйдокумеListItem(UITestControl searchLimitContainer) : 
                base(searchLimitContainer)
        {
            #region Search Criteria
            this.SearchProperties[WinListItem.PropertyNames.Name] = "Новый текстовый документ.txt";
            this.WindowTitles.Add("Открытие");
            #endregion
        }
        
        #region Properties
        public WinEdit UIИмяEdit
        {
            get
            {
                if ((this.mUIИмяEdit == null))
                {
                    this.mUIИмяEdit = new WinEdit(this);
                    #region Search Criteria
                    this.mUIИмяEdit.SearchProperties[WinEdit.PropertyNames.Name] = "Имя";
                    this.mUIИмяEdit.WindowTitles.Add("Открытие");
                    #endregion
                }
                return this.mUIИмяEdit;
            }
        }
        #endregion
        
        #region Fields
        private WinEdit mUIИмяEdit;
        #endregion
    }
}
