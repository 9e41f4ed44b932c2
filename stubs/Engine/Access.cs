// Stand-in for the engine's property access: reads and writes the properties of NativeEngine's
// objects by name.
namespace Vcl.Native
{
	public static class Access
	{
		public static int VCL_GetIntegerProperty( int h, string name ) { return NativeEngine.Get<int>( h, name ); }
		public static void VCL_SetIntegerProperty( int h, string name, int value ) { NativeEngine.Set( h, name, value ); }
		public static uint VCL_GetCardinalProperty( int h, string name ) { return NativeEngine.Get<uint>( h, name ); }
		public static void VCL_SetCardinalProperty( int h, string name, uint value ) { NativeEngine.Set( h, name, value ); }
		public static string VCL_GetStringProperty( int h, string name ) { return NativeEngine.Get<string>( h, name ); }
		public static void VCL_SetStringProperty( int h, string name, string value ) { NativeEngine.Set( h, name, value ); }
		public static double VCL_GetDoubleProperty( int h, string name ) { return NativeEngine.Get<double>( h, name ); }
		public static void VCL_SetDoubleProperty( int h, string name, double value ) { NativeEngine.Set( h, name, value ); }
		public static float VCL_GetFloatProperty( int h, string name ) { return NativeEngine.Get<float>( h, name ); }
		public static void VCL_SetFloatProperty( int h, string name, float value ) { NativeEngine.Set( h, name, value ); }
		public static void VCL_SetObjectProperty( int h, string name, int objHandle ) { NativeEngine.Set( h, name, objHandle ); }

		/// <summary>A VCL colour is 0x00BBGGRR.</summary>
		public static System.Drawing.Color GetFromColorVCL( int vclColor )
		{
			return System.Drawing.Color.FromArgb( vclColor & 0xFF, ( vclColor >> 8 ) & 0xFF, ( vclColor >> 16 ) & 0xFF );
		}

		public static int GetVCLColor( System.Drawing.Color color )
		{
			return color.R | ( color.G << 8 ) | ( color.B << 16 );
		}
	}
}
