/*
 * A language picker that also launches tutor programs. A language is chosen either by button or by
 * a single command-line argument. The choice loads a comma-separated strings file into the
 * application resources and moves the layout to a product-picking visual state named after the
 * language code. A product button then starts a sibling executable from this assembly's folder
 * with "-1" and the code as arguments, and closes the window. The language field carries the
 * choice from picker to launcher.
 */
using System;
using System.Reflection;
using System.IO;
using System.Windows;
using System.Windows.Controls;


using System.Diagnostics;

namespace TK_Tutors
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    /// 

    public partial class MainWindow : Window
    {
        /// <summary>
        /// Launchers append this directly, so launching before any pick passes "-1 " with no code.
        /// </summary>
        public string language = "";

        public MainWindow()
        {
            InitializeComponent();
            lbl_Version.Content = Assembly.GetEntryAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// The parameterless call resolves to Window.Close, not to this two-argument handler.
        /// </summary>
        void Close(object sender, RoutedEventArgs e)
        {
            Close();

        }

        private void English_Click(object sender, RoutedEventArgs e)
        {
            language = "EN";
            processbtnLanguageClick(language);
        }
        private void French_Click(object sender, RoutedEventArgs e)
        {
            language = "FR";
            processbtnLanguageClick(language);

        }
        private void German_Click(object sender, RoutedEventArgs e)
        {
            language = "DE";
            processbtnLanguageClick(language);

        }
        private void Italian_Click(object sender, RoutedEventArgs e)
        {
            language = "IT";
            processbtnLanguageClick(language);

        }
        private void Spanish_Click(object sender, RoutedEventArgs e)
        {
            language = "ES";
            processbtnLanguageClick(language);

        }
        private void Polish_Click(object sender, RoutedEventArgs e)
        {
            language = "PL";
            processbtnLanguageClick(language);

        }
        private void Russian_Click(object sender, RoutedEventArgs e)
        {
            language = "RU";
            processbtnLanguageClick(language);

        }


        public void processbtnLanguageClick(string selectedLanguage)
        {
            LoadLanguage(selectedLanguage);
            // For "FR" the target is "PickProductState_FR"; if the XAML has no such state,
            // GoToElementState returns false and the view stays put.
            VisualStateManager.GoToElementState(LayoutRoot, "PickProductState_" + selectedLanguage, true);
        }

        public static void LoadLanguage(string selectedLanguage)
        {
            String path = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // For "FR" this gives <exe folder>\Languages\FR\StringsFR.txt; a missing file is
            // skipped silently while the state change still happens.
            String myresPath = path + @"\Languages\" + selectedLanguage + @"\Strings" + selectedLanguage + ".txt";

            if (File.Exists(myresPath))
            {
                ResourceDictionary dictionary = new ResourceDictionary();

                string line;
                using (StreamReader file = new StreamReader(myresPath)) while ((line = file.ReadLine()) != null)
                {
                    // The limit of 2 keeps commas inside values: "100,Hello, world" gives key
                    // "100" and value "Hello, world".
                    String[] split = line.Split(new char[] { ',' }, 2);
                    String key = split[0];
                    String value = "";


                    // Keys 2421 and 0180, and lines with no comma, are stored with an empty value.
                    if (key != "2421" && key != "0180" && split.Length > 1)
                    {
                        value = split[1];
                    }


                    // ResourceDictionary.Add throws on a repeated key, so a file with a duplicate
                    // key aborts loading.
                    dictionary.Add(key, value);
                }

                // Each pick appends another dictionary; merged dictionaries are searched
                // last-added first, so the newest language wins for shared keys.
                Application.Current.Resources.MergedDictionaries.Add(dictionary);
            }
        }
        
        void SLXe_Click(object sender, RoutedEventArgs e)
        {
            String path = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            path = path + @"\SLXe_Tutor.exe";
            Process.Start(path, "-1 "+ language );

            Close();
        }
        
        void T_Series_Click(object sender, RoutedEventArgs e)
        {
            String path = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            path = path + @"\T_SeriesTutor.exe";
            Process.Start(path, "-1 " + language);

            Close();
        }
        void UT_Series_Click(object sender, RoutedEventArgs e)
        {
            String path = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            path = path + @"\T_SeriesTutor.exe";
            // UT reuses the T-series executable, told apart only by the trailing "UT" argument.
            Process.Start(path, "-1 " + language + " UT");

            Close();
        }
        void BV_Series_Click(object sender, RoutedEventArgs e)
        {
            String path = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            path = path + @"\V_SeriesTutor.exe";
            Process.Start(path, "-1 " + language);

            Close();
        }
        


        void Back_Click(object sender, RoutedEventArgs e)
        {
            // Resources loaded earlier stay merged after going back.
            VisualStateManager.GoToElementState(LayoutRoot, "MainState", true);
        }

        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            string[] args = Environment.GetCommandLineArgs();

            // args[0] is the program path, so length 2 means exactly one user argument, used
            // unchecked as the language code.
            if (args.Length == 2)
            {
                this.language = args[1];
                processbtnLanguageClick(language);
            }
        }
    }
}
