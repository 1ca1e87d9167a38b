namespace ArtNetSetting
{
	using System;
	using System.Reflection;
	using System.Windows.Forms;

	public partial class AboutBox1 : Form
	{
		/// <summary>
		/// Each label below reads a required assembly attribute; if the project file stops setting
		/// one, its lookup returns null and the form throws on open.
		/// </summary>
		public AboutBox1()
		{
			this.InitializeComponent();
			// Read from the assembly attributes that the project file sets.
			Assembly assembly = Assembly.GetExecutingAssembly();
			this.labelProductName.Text = assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;
			this.labelVersion.Text = "Version " + assembly.GetName().Version.ToString();
			this.labelCopyright.Text = assembly.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright;
			this.textBoxDescription.Text = assembly.GetCustomAttribute<AssemblyDescriptionAttribute>().Description;
			// The title follows the product label.
			this.Text = "About " + this.labelProductName.Text;
		}
	}
}
