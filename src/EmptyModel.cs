/*
 * Declares an empty public class in the Model namespace.
 */
namespace Model
{
	public class EmptyModel
	{
	}
}
