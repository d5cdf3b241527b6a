/*
 * Module contract on top of IBasicCore, adding two server flags and the TakeServer and Closes
 * methods. Init is declared again here, so a single public Init satisfies both this interface and
 * IBasicCore.Init.
 */
using com.fentavan.lang;
using com.fentavan.mvc.core;

namespace com.fentavan.mvc.module
{
	public interface IModule : IBasicCore, IDispose
	{
		bool isTaskServer { get; set; }
		bool isReconnectTaskServer { get; set; }
		void TakeServer();
		void Init();
		void Closes();
	}
}
