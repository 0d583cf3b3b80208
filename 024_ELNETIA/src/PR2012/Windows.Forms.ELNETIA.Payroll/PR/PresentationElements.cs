/*
 * Static accessors load the payroll image and icon from manifest resources of the executing
 * assembly. Each returns null when the resource stream is not found. The private constructor
 * prevents instances.
 */
namespace Sage.Windows.Forms.CRE.Payroll
{
	public sealed class PresentationElements
	{
		private PresentationElements() {}

		public static System.Drawing.Image ApplicationImage
		{
			get
			{
				System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
				
				if( null != assembly )
				{
					System.IO.Stream stream = assembly.GetManifestResourceStream( "Sage.Windows.Forms.CRE.Payroll.Resources.Payroll.jpg" );
					
					if( stream != null )
					{
						// Every read of the property creates a new Image from the resource stream.
						return System.Drawing.Image.FromStream(stream);
					}
				}
				
				return null;
			}
		}

		public static System.Drawing.Icon ApplicationIcon
		{
			get
			{
				System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();

				if( null != assembly )
				{
					System.IO.Stream stream = assembly.GetManifestResourceStream( "Sage.Windows.Forms.CRE.Payroll.Resources.PR.ICO" );
					if( stream != null )
					{
						return new	System.Drawing.Icon( stream );
					}
				}
				return null;
			}
		}
	}
}
