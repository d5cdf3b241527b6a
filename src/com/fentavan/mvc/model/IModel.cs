/*
 * Model contract with Init, Clear and a settable isReconnectClear flag.
 */
namespace com.fentavan.mvc.model
{
	public interface IModel
	{
		bool isReconnectClear { get; set; }
		void Init();
		void Clear();
	}
}
