using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using System.Threading;


namespace CustomApp
{
    public partial class Form1 : Form
    {
		#region Constructor
		public Form1()
        {
            InitializeComponent();
        }
		#endregion

		#region Event Handlers
		/// <summary>
		/// Runs once at startup: builds every control from the markup, in the order the markup
		/// lists its sections.
		/// </summary>
		private void Form1_Load(object sender, EventArgs e)
        {
			// Set global culture to US English so it uses a decimal point instead of a comma when calculating percentages
			string cultCode = System.Threading.Thread.CurrentThread.CurrentCulture.ToString();
			System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

			// Load XML file
			XmlDocument xDoc = new XmlDocument();
			// Relative path, so it resolves against the current working directory, not necessarily
			// the folder the program sits in.
			xDoc.Load(@".\App\markup.xml");

			// Set Title of the application
			if (xDoc.DocumentElement.HasAttribute ("Title")){
				this.Text = xDoc.DocumentElement.GetAttribute("Title");
			}

			if (xDoc.DocumentElement.HasAttribute("BackgroundColor")){
				// A value that cannot be parsed leaves the white background set in the designer.
				try{
					this.BackColor = System.Drawing.ColorTranslator.FromHtml(xDoc.DocumentElement.GetAttribute("BackgroundColor"));
				}catch(Exception){
					// Ignore
				}
			}
			// Loop through elements and then call Process at the end of the loop for each element
			foreach (XmlElement element in xDoc.DocumentElement.ChildNodes){

				// Section names match case-insensitively, and unrecognised sections are skipped.
				// Each child is cast to XmlElement, so the root should hold only elements.
				if (element.Name.ToLower().Equals("textblocks")){
					ProcessTextBlocks(element);
				}

				if (element.Name.ToLower().Equals("menu")){
					ProcessMenu(element);
				}

				if (element.Name.ToLower().Equals("buttons")){
					ProcessButtons(element);
				}

				if (element.Name.ToLower().Equals("images")){
					ProcessImages(element);
				}
			}

			// restore culture to whatever it was originally
			System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo(cultCode);
		}

		/// <summary>
		/// Every entry needs Text and Font attributes; Center, Size, Bold and Color are optional.
		/// </summary>
		private void ProcessTextBlocks(XmlElement element){
			// Loop through the Text elements and add them to the page
			foreach (XmlElement subElement in element.ChildNodes){
				Label lbl = new Label();
				lbl.Text = subElement.Attributes["Text"].Value;
				lbl.AutoSize = false;
				lbl.Left = 10;
				// Spans the whole window so centred text centres on the window. Resize keeps this
				// width in step.
				lbl.Width = this.Width;
				lbl.Height = 31;
				
				if (subElement.HasAttribute("Center"))
					if (subElement.Attributes["Center"].Value.ToLower().Equals("true"))
						lbl.TextAlign = ContentAlignment.MiddleCenter;

				// Size is in pixels (see GraphicsUnit.Pixel below). Height leaves 20 pixels of
				// room, so the default 11 gives 31 and Size 24 gives 44.
				int fsize = 11;
				if (subElement.HasAttribute("Size")){
					fsize = int.Parse (subElement.Attributes["Size"].Value);
					lbl.Height = fsize + 20;
				}

				FontStyle style = FontStyle.Regular;
				if (subElement.HasAttribute("Bold"))
					if (subElement.Attributes["Bold"].Value.ToLower().Equals("true"))
						style = FontStyle.Bold;

				if (subElement.HasAttribute("Color")){
					// Takes a colour name, unlike BackgroundColor, which is read with FromHtml.
					lbl.ForeColor = Color.FromName(subElement.Attributes["Color"].Value);
				}

				lbl.Font = new Font (subElement.Attributes["Font"].Value, fsize, style, GraphicsUnit.Pixel);
				lbl.BringToFront();

				// Placed after the default size so WidthPct and HeightPct override it.
				PositionControl(lbl, subElement);

				// Resize reads WidthPct back from Tag.
				lbl.Tag = subElement;

				this.Controls.Add (lbl);
			}
		}

		private void ProcessImages(XmlElement element){
			// Loop through the images elements and add them to the form
			foreach (XmlElement subElement in element.ChildNodes){
				PictureBox pic = new PictureBox();
				pic.SizeMode = PictureBoxSizeMode.AutoSize;
				pic.ImageLocation = subElement.InnerText.Trim();

				PositionControl(pic, subElement);

				// Resize reads the element back from Tag to place the control again.
				pic.Tag = subElement;
				this.Controls.Add (pic);
			}
		}

		private void ProcessButtons(XmlElement element){
			// Loop through the button elements and add them to the form
			foreach (XmlElement subElement in element.ChildNodes){
				Button btn = new Button();

				if (subElement.HasAttribute("Text")){
					btn.Text = subElement.GetAttribute("Text");					
				}

				PositionControl(btn, subElement);

				btn.Tag = subElement;
				
				btn.Click += new EventHandler(button_Click);

				// Add the buttoun to the form controls
				this.Controls.Add (btn);
			}
		}

		/// <summary>
		/// Percentages are fractions of the outer window size, borders included. LeftPct 0.25 on a
		/// 900-pixel-wide window gives Left 225. Callers must set en-US first so double.Parse reads
		/// a decimal point.
		/// </summary>
		private void PositionControl(Control ctrl, XmlElement element){

			// See if the left attribute is percentage based
			if (element.HasAttribute("LeftPct"))	
			{
			   // Change it to a number based on the window width           
			   double leftPct = double.Parse (element.GetAttribute("LeftPct")); 
			   int leftPixels = (int) Math.Round(this.Width * leftPct);

				ctrl.Left = leftPixels;
			}

			if (element.HasAttribute("TopPct"))
			{
			   // Change it to a number based on the window height           
			   double topPct = double.Parse (element.GetAttribute("TopPct")); 
			   int topPixels = (int) Math.Round(this.Height * topPct);

			   ctrl.Top = topPixels;
			}

			// Look for a height percentage
			if (element.HasAttribute("HeightPct")) 
			{
				double heightPct = double.Parse(element.GetAttribute("HeightPct"));
				int heightPixels = (int) Math.Round(this.Height * heightPct);

				ctrl.Height = heightPixels;
			}

			// Look for a width percentage
			if (element.HasAttribute("WidthPct")) 
			{
				double widthPct = double.Parse(element.GetAttribute("WidthPct"));
				int widthPixels = (int) Math.Round(this.Width * widthPct);

				ctrl.Width = widthPixels;
			}
		}

		private void ProcessMenu(XmlElement element){
			// Loop through the Menu Items and add them on the menu stip
			// An empty menu section adds no strip at all.
			if (element.ChildNodes.Count > 0){

				// Create a menu strip
				MenuStrip menu = new MenuStrip();
				this.Controls.Add(menu);

				AddMenuItems (menu.Items, element.ChildNodes);
			}
		}

		/// <summary>
		/// Only MenuButton elements become items; Action children are read later by menu_Click.
		/// </summary>
		private void AddMenuItems (ToolStripItemCollection items, XmlNodeList nodes){
			// Loop through the items and add menu items
			foreach (XmlElement subelement in nodes){
				// Look for Menu Buttons
				if (subelement.Name.ToLower().Equals("menubutton")){
					// Add menu button
					ToolStripMenuItem item = new ToolStripMenuItem();	
										
					// Add text
					if (subelement.HasAttribute("Text")){
						item.Text = subelement.GetAttribute("Text");
					}

					// Add submenu buttons
	       			if (subelement.GetElementsByTagName("*").Cast<XmlElement>().Any(child => child.Name.ToLower().Equals("menubutton"))){
						// Add menu items recursively which will add the suumenu items to the current submenu
						AddMenuItems(item.DropDownItems, subelement.ChildNodes);
					}

					// Add to the tag
					item.Tag = subelement;

					// Add handler
					item.Click += new EventHandler(menu_Click);

					// Add button to the form
					items.Add(item);
				}
			}
		}

		/// <summary>
		/// Accepts the types shell, file, url and exit in any case. Any other type does nothing.
		/// </summary>
		private void Execute(string commandText, string type)
		{
			try
			{
				// Check if SHELL command - this runs more complex commands that involve executing a program and passing arguments
				if (type.ToLower().Equals("shell"))
				{
					// Get the path and command. Text with no ".exe", such as a batch file or a
					// command name, is the path as a whole.
					int exeEnd = commandText.ToLower().IndexOf(".exe");
					string path = exeEnd < 0 ? commandText : commandText.Substring(0, exeEnd + 4);
					// Everything after the first ".exe" becomes the arguments, leading space
					// included. "C:\a.exe -v" runs "C:\a.exe" with " -v".
					string command = commandText.Substring(path.Length, commandText.Length - path.Length);

					Process process = new Process();

					ProcessStartInfo startInfo = new ProcessStartInfo(path);
					startInfo.Arguments = command;

					process.StartInfo = startInfo;
					process.Start();
					process.Dispose();
				}
				else
				{
					// Get the path and command
					if (type.ToLower().Equals("file") || type.ToLower().Equals("url"))
					{
						Process process = new Process();

						// ProcessStartInfo uses the shell by default here, so documents and links
						// open in their associated program.
						ProcessStartInfo startInfo = new ProcessStartInfo(commandText);

						process.StartInfo = startInfo;
						process.Start();
						process.Dispose();
					}
					else if (type.ToLower().Equals("exit"))
					{
						Close();
					}
				}
			}
			catch (Exception)
			{
				// Every failure to start shows this same message.
				MessageBox.Show("Invalid command or file name", "Error");
			}
		}

		#endregion
		
		#region Button and Menu Click Eventhandlers
		/// <summary>
		/// Runs the first Action found anywhere under the button. Its first attribute is read as
		/// the type, whatever its name.
		/// </summary>
		private void button_Click(object sender, EventArgs e){
			// sender is the button that was created. Get the element attached to each button
			if (sender is Control){
				// Get the XmlElement from the tag
				XmlElement element = (XmlElement) ((Control) sender).Tag;
				
				// Get the action to call
				XmlNodeList nl = element.GetElementsByTagName("Action");
				if (nl.Count > 0){
					// The button has only one action so this will the the first and only action
					XmlElement action = (XmlElement) nl[0];

					// Get the operation element to perform
					string commandText = action.InnerText.Trim();

					// Get the command type
					string type = action.Attributes[0].Value;

					// Execute the command
					Execute (commandText, type);
				}
			}
		}

		/// <summary>
		/// Reads only direct Action children, so a parent item that just opens a submenu does
		/// nothing.
		/// </summary>
		private void menu_Click(object sender, EventArgs e){
			if (sender is ToolStripMenuItem){
				// Get the XmlElement from the tag
				XmlElement element = (XmlElement) ((ToolStripMenuItem) sender).Tag;
					
				foreach (XmlElement subElement in element.ChildNodes){
					if (subElement.Name.Equals("Action")){
						// Get the operation element to perform
						string commandText = subElement.InnerText.Trim();

						// Get the command type
						string type = subElement.Attributes[0].Value;

						// Execute the command
						Execute (commandText, type);

						// Only the first Action runs.
						break;
					}
				}									
			}
		}
		private void Form1_Resize(object sender, EventArgs e)
		{
			// Set global culture to US English so it uses a decimal point instead of a comma when calculating percentages
			string cultCode = System.Threading.Thread.CurrentThread.CurrentCulture.ToString();
			System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

			foreach (Control ctrl in this.Controls)
			{
				// Check if the control is a button or picture box
				if (ctrl is Button || ctrl is PictureBox)
				{
					// Adjust its position and size based on the window size
					XmlElement element = (XmlElement)ctrl.Tag;

					PositionControl(ctrl, element);
				}

				// Labels keep their load-time position; only their width follows the window,
				// as their WidthPct share where the markup gives one.
				if (ctrl is Label){
					// Adjust the width
					XmlElement textElement = (XmlElement)ctrl.Tag;
					ctrl.Width = textElement.HasAttribute("WidthPct") ? (int) Math.Round(this.Width * double.Parse(textElement.GetAttribute("WidthPct"))) : this.Width;
				}
			}

			// restore culture to whatever it was originally
			System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo(cultCode);
		}
		#endregion
	}
}
