#pragma warning disable 1591

namespace ArkCalc {
	
	
	/// <summary>
	/// Convenient class for obtaining compile-time constant values that are equivalent to the "const" resource IDs auto-generated for this app.
	/// </summary>
	public partial class Resource : global::_Microsoft.Android.Resource.Designer.ResourceConstant {
		
		public Resource() {
		}
	}
}
#pragma warning restore 1591
