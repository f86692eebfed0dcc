/*
 * Drives a menu window whose buttons open bundled documents, web pages and companion programs,
 * with every local path built from one folder held in currentDirectory. Construction picks that
 * folder: it keeps the working directory if its path already ends in the literal folder name,
 * otherwise steps into that subfolder when it exists, then stores the result. Each click handler
 * starts a shared one-second timer, and most disable their button and may show a loading screen.
 * For local targets the handler checks that the files exist, then either starts a process or shows
 * a message naming the missing path, and finally re-enables the button. Launches never wait for
 * the started process, so any follow-up dialogs appear while it is still running.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;

namespace SmallpoxMenu
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Starts empty and is filled by Construct during construction, then read again by
        /// UserControl_Loaded. Every handler prefixes its document, program and folder paths with
        /// this value, joining them with a literal backslash.
        /// </summary>
        public string currentDirectory = string.Empty;

        /// <summary>
        /// Builds the window from its markup first, then sets currentDirectory with Construct. No
        /// button can be clicked before the constructor returns, so every handler sees the selected
        /// folder.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            Construct();
        }
        private void Construct()
        {
            currentDirectory = Directory.GetCurrentDirectory();
            // Takes the last ten characters, which is exactly the length of the literal compared
            // next. For D:\Apps\Epi Info 7 this gives "Epi Info 7", so the test matches. A path
            // shorter than ten characters, such as D:\Apps, is compared whole and therefore never
            // matches.
            string lastDirectory = currentDirectory.Length >= 10 ? currentDirectory.Substring(currentDirectory.Length - 10, 10) : currentDirectory;
            // A match means the process already runs inside the target folder, so nothing is
            // changed and the value read above is kept.
            if (lastDirectory != "Epi Info 7")
            {
                // The working directory is switched only when the subfolder exists. If it does not
                // exist, both the working directory and the field stay at the starting folder, and
                // the handlers' later File.Exists checks report the missing files.
                if (Directory.Exists(currentDirectory + @"\Epi Info 7"))
                    Directory.SetCurrentDirectory(currentDirectory + @"\Epi Info 7");

                // Re-read so the field matches the working directory whether or not the switch
                // happened. For D:\Apps with the subfolder present, it becomes D:\Apps\Epi Info 7;
                // without the subfolder it stays D:\Apps.
                currentDirectory = Directory.GetCurrentDirectory();
            }
        }

        // Ignore Mouse Double Click Events
        private void Button_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Stops the shared timer that single clicks start. Setting Handled afterwards keeps
            // the routed double-click event from travelling further up the element tree.
            myClickWaitTimer.Stop();
            // Both System.Windows and System.Windows.Forms are imported and each defines a
            // MessageBox class. Every message box call in the file is therefore written with its
            // full namespace, and this is the only one that uses the Windows Forms version.
            System.Windows.Forms.MessageBox.Show("Please wait while the Smallpox Outbreak System completes the current task.");
            e.Handled = true;
        }

        // Start Mouse Click Wait Timer to Ignore Double Click Events
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            //Start static timer to prevent double click event
            myClickWaitTimer.Start();
        }

        // Mouse Click Wait Timer Event
        static void myClickWaitTimer_Tick(object sender, EventArgs e)
        {
            // Runs once the one-second interval after a Start has passed and stops the timer, so
            // it fires at most once per start. Being static, it can reach only the static timer,
            // not the window's buttons or fields.
            myClickWaitTimer.Stop();  //allow button click event code in
        }

        /// <summary>
        /// Repeats Construct's folder selection when the Loaded event it is attached to fires. If
        /// Construct has already moved into the subfolder, the path now ends in the ten-character
        /// name and nothing changes. If the working directory was changed elsewhere in between, the
        /// field follows the new value.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            //Set Working Directory
            currentDirectory = Directory.GetCurrentDirectory();
            string lastDirectory = currentDirectory.Length >= 10 ? currentDirectory.Substring(currentDirectory.Length - 10, 10) : currentDirectory;
            if (lastDirectory != "Epi Info 7")
            {
                // Same rule as in Construct: the process moves into the subfolder only when it
                // exists, otherwise the starting folder is kept.
                if (Directory.Exists(currentDirectory + @"\Epi Info 7"))
                    Directory.SetCurrentDirectory(currentDirectory + @"\Epi Info 7");

                currentDirectory = Directory.GetCurrentDirectory();
            }
        }

        /// <summary>
        /// One timer is shared by every handler and every instance of the window. It has a
        /// one-second interval and Background priority, its Tick runs myClickWaitTimer_Tick, and it
        /// is bound to the dispatcher of the thread on which the class's static fields are
        /// initialized. Single clicks start it, and either the tick or a double click stops it.
        /// </summary>
        private static DispatcherTimer myClickWaitTimer = new DispatcherTimer(
               new TimeSpan(0, 0, 0, 1), DispatcherPriority.Background, new EventHandler(myClickWaitTimer_Tick), Dispatcher.CurrentDispatcher);

        // Click event handlers
        private void btnInstructions_Click(object sender, RoutedEventArgs e)
        {
            // Opens the response-strategy PDF from the Documents folder. The path is written out
            // twice, once for the check and once for the launch, so renaming the file means
            // changing both strings.
            myClickWaitTimer.Start();
            //Disable button
            btnInstructions.IsEnabled = false;

            string filename = currentDirectory + @"\Documents\" + "Response Strategy-Smallpox.pdf";
            // The document path itself is the file handed to Process.Start; no program name or
            // arguments are given.
            if (File.Exists(filename))
            {
                ProcessStartInfo info = new ProcessStartInfo(currentDirectory + @"\Documents\" + "Response Strategy-Smallpox.pdf");
                Process.Start(info);
            }
            else
            {
                // The message shows the full path that was checked, for example D:\Apps\Epi Info
                // 7\Documents\Response Strategy-Smallpox.pdf, which helps the user locate a
                // misplaced install.
                System.Windows.MessageBox.Show("Cannot locate the instruction file: " + filename);
            }

            //Enable button
            btnInstructions.IsEnabled = true;
        }

        private void btnOutbreakInitiation_Click(object sender, RoutedEventArgs e)
        {
            // Opens the entry program on the ReportingSource view of the project. The program and
            // the project file must both exist. The outer check runs first, so a missing project
            // is reported only once the program has been found.
            myClickWaitTimer.Start();
            //Intro loading screen
            SOSLoadingScreen loadingScreen = new SOSLoadingScreen();
            // The loading screen is a new window created on every click, and it is shown before
            // the checks, so it appears even when a file turns out to be missing.
            loadingScreen.Show();
                    
            //Disable Button
            btnOutbreakInitiation.IsEnabled = false;

            string filename = currentDirectory + @"\Enter.exe";
            string filename2 = currentDirectory + @"\Projects" + @"\Smallpox" + @"\Smallpox.prj";

            if (File.Exists(filename))
            {
                if (File.Exists(filename2))
                {
                    // Example result: /project:D:\Apps\Epi Info 7\Projects\Smallpox\Smallpox.prj
                    // /view:ReportingSource. Unlike the entry handlers further down, this one
                    // passes no /record option.
                    string args = "/project:" + currentDirectory + @"\Projects\Smallpox\Smallpox.prj" + " /view:ReportingSource";
                    // Starts the program by its bare name rather than the checked full path. The
                    // check and the launch therefore refer to the same file only while the working
                    // directory still equals currentDirectory.
                    ProcessStartInfo info = new ProcessStartInfo(@"Enter.exe", args);
                    // Returns at once without waiting for the program, so the button is re-enabled
                    // right after the launch.
                    Process.Start(info);
                }
                else
                {
                    System.Windows.MessageBox.Show("Cannot locate the data project: " + filename2);  
                }
            }
            else
            {
                System.Windows.MessageBox.Show("Cannot locate Epi Info 7 Enter: " + filename);  
            }           

            //Enable Button
            btnOutbreakInitiation.IsEnabled = true;
        }

        private void btnCIRJ_PDF_Click(object sender, RoutedEventArgs e)
        {
            // Opens CIRJ_Form.pdf from Documents, using the same check-then-open steps as the
            // instructions button. Its missing-file message also calls the file the instruction
            // file.
            myClickWaitTimer.Start();
            //Disable button
            btnCIRJ_PDF.IsEnabled = false;

            string filename = currentDirectory + @"\Documents\" + "CIRJ_Form.pdf";
            if (File.Exists(filename))
            {
                ProcessStartInfo info = new ProcessStartInfo(currentDirectory + @"\Documents\" + "CIRJ_Form.pdf");
                Process.Start(info);
            }
            else
            {
                System.Windows.MessageBox.Show("Cannot locate the instruction file: " + filename);
            }

            //Enable button
            btnCIRJ_PDF.IsEnabled = true;
        }

        private void btnTransmitCIRJtoState_Click(object sender, RoutedEventArgs e)
        {
            // Runs the data packager with the CIRJ state script, then guides the user through the
            // manual steps with two modal dialogs and can open the output folder afterwards.
            myClickWaitTimer.Start();
            //Intro loading screen
            SOSLoadingScreen loadingScreen = new SOSLoadingScreen();
            loadingScreen.Show();

            //Disable Button
            btnTransmitCIRJtoState.IsEnabled = false;
           
            string filename = currentDirectory + @"\DataPackager.exe";
            string filename2 = currentDirectory + @"\Packages" + @"\Scripts" + @"\LatestCIRJ_StatePkg.pks7";

            if (File.Exists(filename))
            {
                if (File.Exists(filename2))
                {
                    // Example: /script:D:\Apps\Epi Info
                    // 7\Packages\Scripts\LatestCIRJ_StatePkg.pks7. The packager is started by bare
                    // name, just like the entry program.
                    string args = "/script:" + currentDirectory + @"\Packages\Scripts\LatestCIRJ_StatePkg.pks7";
                    ProcessStartInfo info = new ProcessStartInfo(@"DataPackager.exe", args);
                    Process.Start(info);

                    // The packager is already running when this dialog appears. Each
                    // MessageBox.Show blocks the handler until it is dismissed, so the button
                    // stays disabled for as long as either dialog is open.
                    System.Windows.MessageBox.Show("Click the Package button to create the CIRJ data package, then close the \"Package data for transport\" dialog.");
                    MessageBoxResult goToPackageFolder = System.Windows.MessageBox.Show("When \"Package creation complete\", attach the \"LatestCIRJ_StatePkg.edp7\" to an email" +
                        " and send to your State Health Department. Go to the package folder now?", "Show Package Folder?", MessageBoxButton.YesNo);

                    // args is reused to hold the folder to open. The path Packages\State\CIRJ is
                    // fixed here and is not read from the script.
                    args = currentDirectory + @"\Packages\State\CIRJ";
                    // Any answer other than Yes skips Explorer, and the handler falls through to
                    // re-enable the button.
                    if (goToPackageFolder == MessageBoxResult.Yes)
                        Process.Start(new ProcessStartInfo(@"Explorer.exe", args));
                }
                else
                {
                    System.Windows.MessageBox.Show("Cannot locate the package script: " + filename2);
                }
            }
            else
            {
                System.Windows.MessageBox.Show("Cannot locate the Epi Info 7 Data Packager: " + filename);
            }
                      
            //Enable Button
            btnTransmitCIRJtoState.IsEnabled = true;
        }

        private void btnCIRJDataDictionary_Click(object sender, RoutedEventArgs e)
        {
            // Opens the CIRJ data dictionary page from Documents. It shows the loading screen even
            // though no companion program is started.
            myClickWaitTimer.Start();
            //Intro loading screen
            SOSLoadingScreen loadingScreen = new SOSLoadingScreen();
            loadingScreen.Show();

            //Disable Button
            btnCIRJDataDictionary.IsEnabled = false;

            string filename = currentDirectory + @"\Documents\" + "CIRJ_DataDictionary.html";
         
            if (File.Exists(filename))
            {
                ProcessStartInfo info = new ProcessStartInfo(currentDirectory + @"\Documents\" + "CIRJ_DataDictionary.html");
                Process.Start(info);
            }
            else
            {
                System.Windows.MessageBox.Show("Cannot locate the CIRJ Data Dictionary: " + filename);
            }

            //Enable Button
            btnCIRJDataDictionary.IsEnabled = true;
        }

        private void btnCaseDefinitions_Click(object sender, RoutedEventArgs e)
        {
            // Opens a fixed web address by passing it as the file to start. There is no pre-check
            // and no message box on this path.
            myClickWaitTimer.Start();
            //Disable button
            btnCaseDefinitions.IsEnabled = false;

            ProcessStartInfo info = new ProcessStartInfo("https://wwwn.cdc.gov/NNDSS/script/casedef.aspx?CondYrID=852&DatePub=1/1/2004");
            Process.Start(info);

            //Enable button
            btnCaseDefinitions.IsEnabled = true;
        }

        private void btnNotifGuides_Click(object sender, RoutedEventArgs e)
        {
            // Opens a remote PDF list through the same start-by-address step; no local file is
            // checked.
            myClickWaitTimer.Start();
            //Disable button
            btnNotifGuides.IsEnabled = false;

            ProcessStartInfo info = new ProcessStartInfo("http://c.ymcdn.com/sites/www.cste.org/resource/resmgr/CSTENotifiableConditionListA.pdf");
            Process.Start(info);

            //Enable button
            btnNotifGuides.IsEnabled = true;
        }

        private void btnSituationAwareness_Click(object sender, RoutedEventArgs e)
        {
            // Opens a web address with the same disable, start, re-enable steps as the other link
            // buttons.
            myClickWaitTimer.Start();
            //Disable button
            btnSituationAwareness.IsEnabled = false;

            ProcessStartInfo info = new ProcessStartInfo("https://www.cdc.gov/epix");
            Process.Start(info);

            //Enable button
            btnSituationAwareness.IsEnabled = true;
        }

        private void btnSPWeb_Click(object sender, RoutedEventArgs e)
        {
            // Opens another fixed web address. Because Process.Start returns at once, the button's
            // disabled state lasts only while this handler runs.
            myClickWaitTimer.Start();
            //Disable button
            btnSPWeb.IsEnabled = false;

            ProcessStartInfo info = new ProcessStartInfo("https://emergency.cdc.gov/agent/smallpox/index.asp");
            Process.Start(info);

            //Enable button
            btnSPWeb.IsEnabled = true;
        }

        private void btnEnterCIF_Click(object sender, RoutedEventArgs e)
        {
            // Opens the entry program on the CIF view. It differs from the outbreak-initiation
            // launch only in the view name and the added /record:'*' option.
            myClickWaitTimer.Start();
            //Intro loading screen
            SOSLoadingScreen loadingScreen = new SOSLoadingScreen();
            loadingScreen.Show();
                        
            //Disable Button
            btnEnterCIF.IsEnabled = false;

            string filename = currentDirectory + @"\Enter.exe";
            string filename2 = currentDirectory + @"\Projects" + @"\Smallpox" + @"\Smallpox.prj";

            if (File.Exists(filename))
            {
                if (File.Exists(filename2))
                {
                    // Example: /project:D:\Apps\Epi Info 7\Projects\Smallpox\Smallpox.prj
                    // /view:CIF /record:'*'. The whole string goes to the program as one argument
                    // line.
                    string args = "/project:" + currentDirectory + @"\Projects\Smallpox\Smallpox.prj" + @" /view:CIF /record:'*'";
                    ProcessStartInfo info = new ProcessStartInfo(@"Enter.exe", args);
                    Process.Start(info);
                }
                else
                {
                    System.Windows.MessageBox.Show("Cannot locate the data project: " + filename2);
                }
            }
            else
            {
                System.Windows.MessageBox.Show("Cannot locate Epi Info 7 Enter: " + filename);
            }
        
            //Enable Button
            btnEnterCIF.IsEnabled = true;
        }

        private void btnCIF_PDF_Click(object sender, RoutedEventArgs e)
        {
            // Opens CIF_Form.pdf from Documents. A missing file is reported with its full checked
            // path instead of being opened.
            myClickWaitTimer.Start();
            //Disable button
            btnCIF_PDF.IsEnabled = false;

            string filename = currentDirectory + @"\Documents\" + "CIF_Form.pdf";
            if (File.Exists(filename))
            {
                ProcessStartInfo info = new ProcessStartInfo(currentDirectory + @"\Documents\" + "CIF_Form.pdf");
                Process.Start(info);
            }
            else
            {
                System.Windows.MessageBox.Show("Cannot locate the CIF Form file: " + filename);
            }

            //Enable button
            btnCIF_PDF.IsEnabled = true;
        }

        private void btnTransmitCIFtoState_Click(object sender, RoutedEventArgs e)
        {
            // Same flow as the CIRJ state transmission, but it uses LatestCIF_StatePkg.pks7 and
            // offers Packages\State\CIF\ as the output folder.
            myClickWaitTimer.Start();
            //Intro loading screen
            SOSLoadingScreen loadingScreen = new SOSLoadingScreen();
            loadingScreen.Show();

            //Disable Button
            btnTransmitCIFtoState.IsEnabled = false;

            string filename = currentDirectory + @"\DataPackager.exe";
            string filename2 = currentDirectory + @"\Packages" + @"\Scripts" + @"\LatestCIF_StatePkg.pks7";

            if (File.Exists(filename))
            {
                if (File.Exists(filename2))
                {
                    string args = "/script:" + currentDirectory + @"\Packages\Scripts\LatestCIF_StatePkg.pks7";
                    ProcessStartInfo info = new ProcessStartInfo(@"DataPackager.exe", args);
                    Process.Start(info);

                    // Shown only after the packager has started. The second dialog follows once
                    // this one is closed, and its answer decides whether Explorer is opened.
                    System.Windows.MessageBox.Show("Click the Package button to create the CIF data package, then close the \"Package data for transport\" dialog.");
                    MessageBoxResult goToPackageFolder = System.Windows.MessageBox.Show("When \"Package creation complete\", attach the \"LatestCIF_StatePkg.edp7\" to an email" +
                        " and send to your State Health Department. Go to the package folder now?", "Show Package Folder?", MessageBoxButton.YesNo);

                    args = currentDirectory + @"\Packages\State\CIF\";
                    if (goToPackageFolder == MessageBoxResult.Yes)
                        Process.Start(new ProcessStartInfo(@"Explorer.exe", args));
                }
                else
                {
                    System.Windows.MessageBox.Show("Cannot locate the package script: " + filename2);
                }
            }
            else
            {
                System.Windows.MessageBox.Show("Cannot locate the Epi Info 7 Data Packager: " + filename);
            }
            
            //Enable Button
            btnTransmitCIFtoState.IsEnabled = true;
        }

        private void btnTransmitCIFtoCDC_Click(object sender, RoutedEventArgs e)
        {
            // Packages CIF data with LatestCIF_CDCPkg.pks7 instead of the state script and offers
            // Packages\CDC\CIF as the folder. The dialog text names the matching .edp7 file.
            myClickWaitTimer.Start();
            //Intro loading screen
            SOSLoadingScreen loadingScreen = new SOSLoadingScreen();
            loadingScreen.Show();

            //Disable Button
            btnTransmitCIFtoCDC.IsEnabled = false;

            string filename = currentDirectory + @"\DataPackager.exe";
            string filename2 = currentDirectory + @"\Packages" + @"\Scripts" + @"\LatestCIF_CDCPkg.pks7";

            if (File.Exists(filename))
            {
                if (File.Exists(filename2))
                {
                    string args = "/script:" + currentDirectory + @"\Packages\Scripts\LatestCIF_CDCPkg.pks7 ";
                    ProcessStartInfo info = new ProcessStartInfo(@"DataPackager.exe", args);
                    Process.Start(info);

                    // Both dialogs block the handler, so btnTransmitCIFtoCDC stays disabled until
                    // the user has answered the Yes/No question.
                    System.Windows.MessageBox.Show("Click the Package button to create the CIF data package, then close the \"Package data for transport\" dialog.");
                    MessageBoxResult goToPackageFolder = System.Windows.MessageBox.Show("When \"Package creation complete\", attach the \"LatestCIF_CDCPkg.edp7\" to" +
                        " an email and send to CDC. Go to the package folder now?", "Show Package Folder?", MessageBoxButton.YesNo);

                    args = currentDirectory + @"\Packages\CDC\CIF";
                    if (goToPackageFolder == MessageBoxResult.Yes)
                        Process.Start(new ProcessStartInfo(@"Explorer.exe", args));
                }
                else
                {
                    System.Windows.MessageBox.Show("Cannot locate the package script: " + filename2);
                }
            }
            else
            {
                System.Windows.MessageBox.Show("Cannot locate the Epi Info 7 Data Packager: " + filename);
            }

            //Enable Button
            btnTransmitCIFtoCDC.IsEnabled = true;
        }

        private void btnCIFDashboard_Click(object sender, RoutedEventArgs e)
        {
            // Opens the dashboard program with the CIF canvas file. The check uses the absolute
            // path under currentDirectory.
            myClickWaitTimer.Start();
            //Intro loading screen
            SOSLoadingScreen loadingScreen = new SOSLoadingScreen();
            loadingScreen.Show();

            //Disable Button
            btnCIFDashboard.IsEnabled = false;

            string filename = currentDirectory + @"\AnalysisDashboard.exe";
            string filename2 = currentDirectory + @"\Projects" + @"\Smallpox" + @"\SmallpoxCIFDashboard.cvs7";

            if (File.Exists(filename))
            {
                if (File.Exists(filename2))
                {
                    // The canvas argument is the relative path
                    // .\Projects\Smallpox\SmallpoxCIFDashboard.cvs7, so it names the checked file
                    // only while the working directory equals currentDirectory.
                    ProcessStartInfo info = new ProcessStartInfo(@"AnalysisDashboard.exe", @".\Projects\Smallpox\SmallpoxCIFDashboard.cvs7");
                    Process.Start(info);
                }
                else
                {
                    System.Windows.MessageBox.Show("Cannot locate canvas file: " + filename2);
                }
            }
            else
            {
                System.Windows.MessageBox.Show("Cannot locate Epi Info 7 Visual Dashboard: " + filename);
            }
            
            //Enable Button
            btnCIFDashboard.IsEnabled = true;
        }

        private void btnCIFMap_Click(object sender, RoutedEventArgs e)
        {
            // Opens the mapping program with USCaseMap.map7. The map file is expected directly in
            // currentDirectory, not under Projects.
            myClickWaitTimer.Start();
            //Intro loading screen
            SOSLoadingScreen loadingScreen = new SOSLoadingScreen();
            loadingScreen.Show();

            //Disable Button
            btnCIFMap.IsEnabled = false;

            string filename = currentDirectory + @"\Mapping.exe";
            string filename2 = currentDirectory + @"\" + @"USCaseMap.map7";

            if (File.Exists(filename))
            {
                if (File.Exists(filename2))
                {
                    // Both the program and its argument are bare names, which resolve against the
                    // working directory chosen at startup.
                    ProcessStartInfo info = new ProcessStartInfo(@"Mapping.exe", @"USCaseMap.map7");
                    Process.Start(info);
                }
                else
                {
                    System.Windows.MessageBox.Show("Cannot locate map file: " + filename2);
                }
            }
            else
            {
                System.Windows.MessageBox.Show("Cannot locate Epi Map 7: " + filename);
            }
            
            //Enable Button
            btnCIFMap.IsEnabled = true;
        }

        private void btnExportCIF_Click(object sender, RoutedEventArgs e)
        {
            // Runs the analysis program on ExportCIFData.pgm7 and offers to open Packages\Exports.
            // This handler never changes the button's IsEnabled.
            myClickWaitTimer.Start();
            //Intro loading screen
            SOSLoadingScreen loadingScreen = new SOSLoadingScreen();
            loadingScreen.Show();           

            string filename = currentDirectory + @"\Analysis.exe";
            string filename2 = currentDirectory + @"\" + @"ExportCIFData.pgm7";

            if (File.Exists(filename))
            {
                if (File.Exists(filename2))
                {
                    ProcessStartInfo info = new ProcessStartInfo(@"Analysis.exe", @"ExportCIFData.pgm7");
                    Process.Start(info);       
                    // Asked right after the launch, before the export can have finished; the text
                    // tells the user to wait. On Yes, Explorer opens the folder immediately.
                    MessageBoxResult goToExportFolder = System.Windows.MessageBox.Show("Please wait for Analysis to finish exporting the data to Excel.  \nDo you want to go to the export folder now?",
                        "Go To Export Folder?", MessageBoxButton.YesNo);

                    string args = currentDirectory + @"\Packages\Exports";
                    if (goToExportFolder == MessageBoxResult.Yes)
                        Process.Start(new ProcessStartInfo(@"Explorer.exe", args));                   
                }
                else
                {
                    System.Windows.MessageBox.Show("Cannot locate program file: " + filename2);
                }
            }
            else
            {
                System.Windows.MessageBox.Show("Cannot locate Epi Info 7 Analysis: " + filename);
            }                       
        }

        private void btnCIFDataDictionary_Click(object sender, RoutedEventArgs e)
        {
            // Opens the CIF data dictionary page from Documents, with no loading screen.
            myClickWaitTimer.Start();
            //Disable Button
            btnCIFDataDictionary.IsEnabled = false;

            string filename = currentDirectory + @"\Documents\" + "CIF_DataDictionary.html";

            if (File.Exists(filename))
            {
                ProcessStartInfo info = new ProcessStartInfo(currentDirectory + @"\Documents\" + "CIF_DataDictionary.html");
                Process.Start(info);
            }
            else
            {
                System.Windows.MessageBox.Show("Cannot locate the CIF Data Dictionary: " + filename);
            }

            //Enable Button
            btnCIFDataDictionary.IsEnabled = true;
        }

        private void btnLabsDataDictionary_Click(object sender, RoutedEventArgs e)
        {
            // Opens the lab-tests data dictionary page; only the file name and the message text
            // differ from the CIF dictionary handler.
            myClickWaitTimer.Start();
            //Disable Button
            btnLabsDataDictionary.IsEnabled = false;

            string filename = currentDirectory + @"\Documents\" + "CIF_LabTests_DataDictionary.html";

            if (File.Exists(filename))
            {
                ProcessStartInfo info = new ProcessStartInfo(currentDirectory + @"\Documents\" + "CIF_LabTests_DataDictionary.html");
                Process.Start(info);
            }
            else
            {
                System.Windows.MessageBox.Show("Cannot locate the CIF Lab Tests Data Dictionary: " + filename);
            }

            //Enable Button
            btnLabsDataDictionary.IsEnabled = true;
        }

        private void btnImagesDataDictionary_Click(object sender, RoutedEventArgs e)
        {
            // Opens the images data dictionary page using the same check-then-open steps.
            myClickWaitTimer.Start();
            //Disable Button
            btnImagesDataDictionary.IsEnabled = false;

            string filename = currentDirectory + @"\Documents\" + "CIF_Images_DataDictionary.html";

            if (File.Exists(filename))
            {
                ProcessStartInfo info = new ProcessStartInfo(currentDirectory + @"\Documents\" + "CIF_Images_DataDictionary.html");
                Process.Start(info);
            }
            else
            {
                System.Windows.MessageBox.Show("Cannot locate the CIF Images Data Dictionary: " + filename);
            }

            //Enable Button
            btnImagesDataDictionary.IsEnabled = true;
        }

        private void btnNNDSSDataDictionary_Click(object sender, RoutedEventArgs e)
        {
            // Opens the .xls workbook from Documents. There is no loading screen and no button
            // toggling, so only the timer start and the file check run before the launch.
            myClickWaitTimer.Start();

            string filename = currentDirectory + @"\Documents\" + "NNDSS_Generic_CommonDataElements.xls";

            if (File.Exists(filename))
            {
                ProcessStartInfo info = new ProcessStartInfo(currentDirectory + @"\Documents\" + "NNDSS_Generic_CommonDataElements.xls");
                Process.Start(info);
            }
            else
            {
                System.Windows.MessageBox.Show("Cannot locate the NNDSS Data Dictionary: " + filename);
            }
        }

        private void btnEnterCEF_Click(object sender, RoutedEventArgs e)
        {
            // Opens the entry program on the Exposures view of the same project file, passing
            // /record:'*' like the CIF entry.
            myClickWaitTimer.Start();
            //Intro loading screen
            SOSLoadingScreen loadingScreen = new SOSLoadingScreen();
            loadingScreen.Show();

            //Disable Button
            btnEnterCEF.IsEnabled = false;

            string filename = currentDirectory + @"\Enter.exe";
            string filename2 = currentDirectory + @"\Projects" + @"\Smallpox" + @"\Smallpox.prj";

            if (File.Exists(filename))
            {
                if (File.Exists(filename2))
                {
                    // Example: /project:D:\Apps\Epi Info 7\Projects\Smallpox\Smallpox.prj
                    // /view:Exposures /record:'*'.
                    string args = "/project:" + currentDirectory + @"\Projects\Smallpox\Smallpox.prj" + @" /view:Exposures /record:'*'";
                    ProcessStartInfo info = new ProcessStartInfo(@"Enter.exe", args);
                    Process.Start(info);
                }
                else
                {
                    System.Windows.MessageBox.Show("Cannot locate the data project: " + filename2);
                }
            }
            else
            {
                System.Windows.MessageBox.Show("Cannot locate Epi Info 7 Enter: " + filename);
            }

            //Enable Button
            btnEnterCEF.IsEnabled = true;
        }

        private void btnCEF_PDF_Click(object sender, RoutedEventArgs e)
        {
            // Opens CEF_Form.pdf from Documents, or shows the checked path when the file is
            // absent.
            myClickWaitTimer.Start();
            //Disable button
            btnCEF_PDF.IsEnabled = false;

            string filename = currentDirectory + @"\Documents\" + "CEF_Form.pdf";
            if (File.Exists(filename))
            {
                ProcessStartInfo info = new ProcessStartInfo(currentDirectory + @"\Documents\" + "CEF_Form.pdf");
                Process.Start(info);
            }
            else
            {
                System.Windows.MessageBox.Show("Cannot locate the CEF Form file: " + filename);
            }

            //Enable button
            btnCEF_PDF.IsEnabled = true;
        }

        private void btnExportCEF_Click(object sender, RoutedEventArgs e)
        {
            // Runs the analysis program on ExportCEFData.pgm7 and offers to open the shared
            // Packages\Exports folder. IsEnabled is not changed here.
            myClickWaitTimer.Start();
            //Intro loading screen
            SOSLoadingScreen loadingScreen = new SOSLoadingScreen();
            loadingScreen.Show();

            string filename = currentDirectory + @"\Analysis.exe";
            string filename2 = currentDirectory + @"\" + @"ExportCEFData.pgm7";

            if (File.Exists(filename))
            {
                if (File.Exists(filename2))
                {
                    ProcessStartInfo info = new ProcessStartInfo(@"Analysis.exe", @"ExportCEFData.pgm7");
                    Process.Start(info);
                    // This question is asked while the analysis program may still be writing. The
                    // same Exports folder is offered after every export handler.
                    MessageBoxResult goToExportFolder = System.Windows.MessageBox.Show("Please wait for Analysis to finish exporting the data to Excel.  \nDo you want to go to the export folder now?",
                        "Go To Export Folder?", MessageBoxButton.YesNo);

                    string args = currentDirectory + @"\Packages\Exports";
                    if (goToExportFolder == MessageBoxResult.Yes)
                        Process.Start(new ProcessStartInfo(@"Explorer.exe", args));
                }
                else
                {
                    System.Windows.MessageBox.Show("Cannot locate program file: " + filename2);
                }
            }
            else
            {
                System.Windows.MessageBox.Show("Cannot locate Epi Info 7 Analysis: " + filename);
            }
        }

        private void btnCEFDataDictionary_Click(object sender, RoutedEventArgs e)
        {
            // Opens the CEF data dictionary page from Documents.
            myClickWaitTimer.Start();
            //Disable Button
            btnCEFDataDictionary.IsEnabled = false;

            string filename = currentDirectory + @"\Documents\" + "CEF_DataDictionary.html";

            if (File.Exists(filename))
            {
                ProcessStartInfo info = new ProcessStartInfo(currentDirectory + @"\Documents\" + "CEF_DataDictionary.html");
                Process.Start(info);
            }
            else
            {
                System.Windows.MessageBox.Show("Cannot locate the CEF Data Dictionary: " + filename);
            }

            //Enable Button
            btnCEFDataDictionary.IsEnabled = true;
        }

        private void btnCEFDashboard_Click(object sender, RoutedEventArgs e)
        {
            // Opens the dashboard program with SmallpoxCEFDashboard.cvs7. No loading screen is
            // shown here; otherwise it follows the same canvas check and relative-path launch.
            myClickWaitTimer.Start();
            //Disable Button
            btnCEFDashboard.IsEnabled = false;

            string filename = currentDirectory + @"\AnalysisDashboard.exe";
            string filename2 = currentDirectory + @"\Projects" + @"\Smallpox" + @"\SmallpoxCEFDashboard.cvs7";

            if (File.Exists(filename))
            {
                if (File.Exists(filename2))
                {
                    // The relative canvas path depends on the working directory, just as in the
                    // CIF dashboard launch.
                    ProcessStartInfo info = new ProcessStartInfo(@"AnalysisDashboard.exe", @".\Projects\Smallpox\SmallpoxCEFDashboard.cvs7");
                    Process.Start(info);
                }
                else
                {
                    System.Windows.MessageBox.Show("Cannot locate canvas file: " + filename2);
                }
            }
            else
            {
                System.Windows.MessageBox.Show("Cannot locate Epi Info 7 Visual Dashboard: " + filename);
            }

            //Enable Button
            btnCEFDashboard.IsEnabled = true;
        }

        private void btnCEFMap_Click(object sender, RoutedEventArgs e)
        {
            // Opens the same USCaseMap.map7 file as the CIF map button; the two handlers differ
            // only in which button they toggle.
            myClickWaitTimer.Start();
            //Intro loading screen
            SOSLoadingScreen loadingScreen = new SOSLoadingScreen();
            loadingScreen.Show();

            //Disable Button
            btnCEFMap.IsEnabled = false;

            string filename = currentDirectory + @"\Mapping.exe";
            string filename2 = currentDirectory + @"\" + @"USCaseMap.map7";

            if (File.Exists(filename))
            {
                if (File.Exists(filename2))
                {
                    ProcessStartInfo info = new ProcessStartInfo(@"Mapping.exe", @"USCaseMap.map7");
                    Process.Start(info);
                }
                else
                {
                    System.Windows.MessageBox.Show("Cannot locate map file: " + filename2);
                }
            }
            else
            {
                System.Windows.MessageBox.Show("Cannot locate Epi Map 7: " + filename);
            }

            //Enable Button
            btnCEFMap.IsEnabled = true;
        }

        private void btnEnterSNF_Click(object sender, RoutedEventArgs e)
        {
            // Opens the entry program on the CaseSummaryNotification view, with /record:'*'.
            myClickWaitTimer.Start();
            //Intro loading screen
            SOSLoadingScreen loadingScreen = new SOSLoadingScreen();
            loadingScreen.Show();

            //Disable Button
            btnEnterSNF.IsEnabled = false;

            string filename = currentDirectory + @"\Enter.exe";
            string filename2 = currentDirectory + @"\Projects" + @"\Smallpox" + @"\Smallpox.prj";

            if (File.Exists(filename))
            {
                if (File.Exists(filename2))
                {
                    // Example: /project:D:\Apps\Epi Info 7\Projects\Smallpox\Smallpox.prj
                    // /view:CaseSummaryNotification /record:'*'.
                    string args = "/project:" + currentDirectory + @"\Projects\Smallpox\Smallpox.prj" + @" /view:CaseSummaryNotification /record:'*'";
                    ProcessStartInfo info = new ProcessStartInfo(@"Enter.exe", args);
                    Process.Start(info);
                }
                else
                {
                    System.Windows.MessageBox.Show("Cannot locate the data project: " + filename2);
                }
            }
            else
            {
                System.Windows.MessageBox.Show("Cannot locate Epi Info 7 Enter: " + filename);
            }

            //Enable Button
            btnEnterSNF.IsEnabled = true;
        }

        private void btnSNF_PDF_Click(object sender, RoutedEventArgs e)
        {
            // Opens SNF_Form.pdf from Documents.
            myClickWaitTimer.Start();
            //Disable button
            btnSNF_PDF.IsEnabled = false;

            string filename = currentDirectory + @"\Documents\" + "SNF_Form.pdf";
            if (File.Exists(filename))
            {
                ProcessStartInfo info = new ProcessStartInfo(currentDirectory + @"\Documents\" + "SNF_Form.pdf");
                Process.Start(info);
            }
            else
            {
                System.Windows.MessageBox.Show("Cannot locate the SNF Form file: " + filename);
            }

            //Enable button
            btnSNF_PDF.IsEnabled = true;
        }

        private void btnTransmitSNFtoState_Click(object sender, RoutedEventArgs e)
        {
            // Runs the packager with LatestSNF_StatePkg.pks7, then shows the two dialogs and can
            // open Packages\State\SNF.
            myClickWaitTimer.Start();
            //Intro loading screen
            SOSLoadingScreen loadingScreen = new SOSLoadingScreen();
            loadingScreen.Show();

            //Disable Button
            btnTransmitSNFtoState.IsEnabled = false;

            string filename = currentDirectory + @"\DataPackager.exe";
            string filename2 = currentDirectory + @"\Packages" + @"\Scripts" + @"\LatestSNF_StatePkg.pks7";

            if (File.Exists(filename))
            {
                if (File.Exists(filename2))
                {
                    string args = "/script:" + currentDirectory + @"\Packages\Scripts\LatestSNF_StatePkg.pks7 ";
                    ProcessStartInfo info = new ProcessStartInfo(@"DataPackager.exe", args);
                    Process.Start(info);

                    // Because the packager runs on its own, these dialogs can appear on top of its
                    // window. The button stays disabled until both dialogs are closed.
                    System.Windows.MessageBox.Show("Click the Package button to create the SNF data package, then close the \"Package data for transport\" dialog.");
                    MessageBoxResult goToPackageFolder = System.Windows.MessageBox.Show("When \"Package creation complete\", attach the \"LatestSNF_StatePkg.edp7\" to an email" +
                        " and send to your State Health Department. Go to the package folder now?", "Show Package Folder?", MessageBoxButton.YesNo);

                    args = currentDirectory + @"\Packages\State\SNF";
                    if (goToPackageFolder == MessageBoxResult.Yes)
                        Process.Start(new ProcessStartInfo(@"Explorer.exe", args));
                }
                else
                {
                    System.Windows.MessageBox.Show("Cannot locate the package script: " + filename2);
                }
            }
            else
            {
                System.Windows.MessageBox.Show("Cannot locate the Epi Info 7 Data Packager: " + filename);
            }

            //Enable Button
            btnTransmitSNFtoState.IsEnabled = true;
        }

        private void btnSNFDashboard_Click(object sender, RoutedEventArgs e)
        {
            // Opens the dashboard program with SmallpoxSNFDashboard.cvs7, showing the loading
            // screen first.
            myClickWaitTimer.Start();
            //Intro loading screen
            SOSLoadingScreen loadingScreen = new SOSLoadingScreen();
            loadingScreen.Show();

            //Disable Button
            btnSNFDashboard.IsEnabled = false;

            string filename = currentDirectory + @"\AnalysisDashboard.exe";
            string filename2 = currentDirectory + @"\Projects" + @"\Smallpox" + @"\SmallpoxSNFDashboard.cvs7";

            if (File.Exists(filename))
            {
                if (File.Exists(filename2))
                {
                    ProcessStartInfo info = new ProcessStartInfo(@"AnalysisDashboard.exe", @".\Projects\Smallpox\SmallpoxSNFDashboard.cvs7");
                    Process.Start(info);
                }
                else
                {
                    System.Windows.MessageBox.Show("Cannot locate canvas file: " + filename2);
                }
            }
            else
            {
                System.Windows.MessageBox.Show("Cannot locate Epi Info 7 Visual Dashboard: " + filename);
            }

            //Enable Button
            btnSNFDashboard.IsEnabled = true;
        }

        private void btnExportSNF_Click(object sender, RoutedEventArgs e)
        {
            // Runs the analysis program on ExportSNFData.pgm7. Unlike the CIF and CEF exports, it
            // disables the button, and because the dialog is modal the button stays off until the
            // user answers.
            myClickWaitTimer.Start();
            //Intro loading screen
            SOSLoadingScreen loadingScreen = new SOSLoadingScreen();
            loadingScreen.Show();

            //Disable Button
            btnExportSNF.IsEnabled = false;

            string filename = currentDirectory + @"\Analysis.exe";
            string filename2 = currentDirectory + @"\" + @"ExportSNFData.pgm7";

            if (File.Exists(filename))
            {
                if (File.Exists(filename2))
                {
                    ProcessStartInfo info = new ProcessStartInfo(@"Analysis.exe", @"ExportSNFData.pgm7");
                    Process.Start(info);
                    // Yes opens Packages\Exports right away; No ends the handler, which then
                    // re-enables the button.
                    MessageBoxResult goToExportFolder = System.Windows.MessageBox.Show("Please wait for Analysis to finish exporting the data to Excel."+
                        "  \nDo you want to go to the export folder now?", "Go To Export Folder?", MessageBoxButton.YesNo);

                    string args = currentDirectory + @"\Packages\Exports";
                    if (goToExportFolder == MessageBoxResult.Yes)
                        Process.Start(new ProcessStartInfo(@"Explorer.exe", args));
                }
                else
                {
                    System.Windows.MessageBox.Show("Cannot locate program file: " + filename2);
                }
            }
            else
            {
                System.Windows.MessageBox.Show("Cannot locate Epi Info 7 Analysis: " + filename);
            }

            //Enable Button
            btnExportSNF.IsEnabled = true;
        }

        private void btnSNFDataDictionary_Click(object sender, RoutedEventArgs e)
        {
            // Opens the SNF data dictionary page from Documents.
            myClickWaitTimer.Start();
            //Disable Button
            btnSNFDataDictionary.IsEnabled = false;

            string filename = currentDirectory + @"\Documents\" + "SNF_DataDictionary.html";

            if (File.Exists(filename))
            {
                ProcessStartInfo info = new ProcessStartInfo(currentDirectory + @"\Documents\" + "SNF_DataDictionary.html");
                Process.Start(info);
            }
            else
            {
                System.Windows.MessageBox.Show("Cannot locate the SNF Data Dictionary: " + filename);
            }

            //Enable Button
            btnSNFDataDictionary.IsEnabled = true;
        }

        private void btnEnterSEF_Click(object sender, RoutedEventArgs e)
        {
            // Opens the entry program on the ExposuresSummary view, with /record:'*'.
            myClickWaitTimer.Start();
            //Intro loading screen
            SOSLoadingScreen loadingScreen = new SOSLoadingScreen();
            loadingScreen.Show();
                        
            //Disable Button
            btnEnterSEF.IsEnabled = false;

            string filename = currentDirectory + @"\Enter.exe";
            string filename2 = currentDirectory + @"\Projects" + @"\Smallpox" + @"\Smallpox.prj";

            if (File.Exists(filename))
            {
                if (File.Exists(filename2))
                {
                    // Example: /project:D:\Apps\Epi Info 7\Projects\Smallpox\Smallpox.prj
                    // /view:ExposuresSummary /record:'*'.
                    string args = "/project:" + currentDirectory + @"\Projects\Smallpox\Smallpox.prj" + @" /view:ExposuresSummary /record:'*'";
                    ProcessStartInfo info = new ProcessStartInfo(@"Enter.exe", args);
                    Process.Start(info);
                }
                else
                {
                    System.Windows.MessageBox.Show("Cannot locate the data project: " + filename2);
                }
            }
            else
            {
                System.Windows.MessageBox.Show("Cannot locate Epi Info 7 Enter: " + filename);
            }
                        
            //Enable Button
            btnEnterSEF.IsEnabled = true;
        }

        private void btnSEF_PDF_Click(object sender, RoutedEventArgs e)
        {
            // Opens SEF_Form.pdf from Documents.
            myClickWaitTimer.Start();
            //Disable button
            btnSEF_PDF.IsEnabled = false;

            string filename = currentDirectory + @"\Documents\" + "SEF_Form.pdf";
            if (File.Exists(filename))
            {
                ProcessStartInfo info = new ProcessStartInfo(currentDirectory + @"\Documents\" + "SEF_Form.pdf");
                Process.Start(info);
            }
            else
            {
                System.Windows.MessageBox.Show("Cannot locate the SEF Form file: " + filename);
            }

            //Enable button
            btnSEF_PDF.IsEnabled = true;
        }

        private void btnTransmitSEFtoState_Click(object sender, RoutedEventArgs e)
        {
            // Runs the packager with LatestSEF_StatePkg.pks7, then shows the two dialogs and can
            // open Packages\State\SEF.
            myClickWaitTimer.Start();
            //Intro loading screen
            SOSLoadingScreen loadingScreen = new SOSLoadingScreen();
            loadingScreen.Show();

            //Disable Button
            btnTransmitSEFtoState.IsEnabled = false;

            string filename = currentDirectory + @"\DataPackager.exe";
            string filename2 = currentDirectory + @"\Packages" + @"\Scripts" + @"\LatestSEF_StatePkg.pks7";

            if (File.Exists(filename))
            {
                if (File.Exists(filename2))
                {
                    string args = "/script:" + currentDirectory + @"\Packages\Scripts\LatestSEF_StatePkg.pks7 ";
                    ProcessStartInfo info = new ProcessStartInfo(@"DataPackager.exe", args);
                    Process.Start(info);

                    // The dialog text names the SEF package so the user attaches the right file;
                    // the folder offered afterwards is fixed in code.
                    System.Windows.MessageBox.Show("Click the Package button to create the SEF data package, then close the \"Package data for transport\" dialog.");
                    MessageBoxResult goToPackageFolder = System.Windows.MessageBox.Show("When \"Package creation complete\", attach the \"LatestSEF_StatePkg.edp7\" to an email" +
                        " and send to your State Health Department. Go to the package folder now?", "Show Package Folder?", MessageBoxButton.YesNo);

                    args = currentDirectory + @"\Packages\State\SEF";
                    if (goToPackageFolder == MessageBoxResult.Yes)
                        Process.Start(new ProcessStartInfo(@"Explorer.exe", args));
                }
                else
                {
                    System.Windows.MessageBox.Show("Cannot locate the package script: " + filename2);
                }
            }
            else
            {
                System.Windows.MessageBox.Show("Cannot locate the Epi Info 7 Data Packager: " + filename);
            }
            
            //Enable Button
            btnTransmitSEFtoState.IsEnabled = true;
        }

        private void btnExportSEF_Click(object sender, RoutedEventArgs e)
        {
            // Runs the analysis program on ExportSEFData.pgm7. It keeps the button disabled
            // through the modal question, as the SNF export does.
            myClickWaitTimer.Start();
            //Intro loading screen
            SOSLoadingScreen loadingScreen = new SOSLoadingScreen();
            loadingScreen.Show();

            //Disable Button
            btnExportSEF.IsEnabled = false;

            string filename = currentDirectory + @"\Analysis.exe";
            string filename2 = currentDirectory + @"\" + @"ExportSEFData.pgm7";

            if (File.Exists(filename))
            {
                if (File.Exists(filename2))
                {
                    ProcessStartInfo info = new ProcessStartInfo(@"Analysis.exe", @"ExportSEFData.pgm7");
                    Process.Start(info);
                    MessageBoxResult goToExportFolder = System.Windows.MessageBox.Show("Please wait for Analysis to finish exporting the data to Excel." +
                        "  \nDo you want to go to the export folder now?", "Go To Export Folder?", MessageBoxButton.YesNo);

                    string args = currentDirectory + @"\Packages\Exports";
                    if (goToExportFolder == MessageBoxResult.Yes)
                        Process.Start(new ProcessStartInfo(@"Explorer.exe", args));
                }
                else
                {
                    System.Windows.MessageBox.Show("Cannot locate program file: " + filename2);
                }
            }
            else
            {
                System.Windows.MessageBox.Show("Cannot locate Epi Info 7 Analysis: " + filename);
            }
            
            //Enable Button
            btnExportSEF.IsEnabled = true;
        }

        private void btnSEFDashboard_Click(object sender, RoutedEventArgs e)
        {
            // Opens the dashboard program with SmallpoxSEFDashboard.cvs7. As in the other
            // dashboard handlers, the canvas argument is relative to the working directory.
            myClickWaitTimer.Start();
            //Intro loading screen
            SOSLoadingScreen loadingScreen = new SOSLoadingScreen();
            loadingScreen.Show();

            //Disable Button
            btnSEFDashboard.IsEnabled = false;

            string filename = currentDirectory + @"\AnalysisDashboard.exe";            
            string filename2 = currentDirectory + @"\Projects" + @"\Smallpox" + @"\SmallpoxSEFDashboard.cvs7";

            if (File.Exists(filename))
            {
                if (File.Exists(filename2))
                {
                    ProcessStartInfo info = new ProcessStartInfo(@"AnalysisDashboard.exe", @".\Projects\Smallpox\SmallpoxSEFDashboard.cvs7");
                    Process.Start(info);
                }
                else
                {
                    System.Windows.MessageBox.Show("Cannot locate canvas file: " + filename2);
                }
            }
            else
            {
                System.Windows.MessageBox.Show("Cannot locate Epi Info 7 Visual Dashboard: " + filename);
            }
            
            //Enable Button
            btnSEFDashboard.IsEnabled = true;
        }

        private void btnSEFDataDictionary_Click(object sender, RoutedEventArgs e)
        {
            // Opens the SEF data dictionary page from Documents. Like every document handler here,
            // it checks the file and shows the full checked path when it is missing.
            myClickWaitTimer.Start();
            //Disable Button
            btnSEFDataDictionary.IsEnabled = false;

            string filename = currentDirectory + @"\Documents\" + "SEF_DataDictionary.html";
         
            if (File.Exists(filename))
            {
                ProcessStartInfo info = new ProcessStartInfo(currentDirectory + @"\Documents\" + "SEF_DataDictionary.html");
                Process.Start(info);
            }
            else
            {
                System.Windows.MessageBox.Show("Cannot locate the SEF Data Dictionary: " + filename);
            }

            //Enable Button
            btnSEFDataDictionary.IsEnabled = true;
        }
    }
}    
