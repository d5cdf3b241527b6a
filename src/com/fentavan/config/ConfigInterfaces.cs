/*
 * Config contracts: each model exposes an int id, and tables add, fetch and test objects by int
 * id.
 */
namespace com.fentavan.config
{
	public interface IConfigModel
	{
		int getId();
	}

	public interface IJsonTable
	{
		void Add(int id, object value);
		object GetValue(int id);
		object getDictionary();
		bool ContainsKey(int id);
	}
}
