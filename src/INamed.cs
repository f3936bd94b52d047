/*
 * Defines a contract for types that expose a Name string through a getter.
 */
namespace App {
	public interface INamed {
		string Name {
			get;
		}
	}
}
