/*
 * Module contract that adds two server flags, TakeServer and Init to IBasicCore.
 */
using com.fentavan.mvc.core;

namespace com.fentavan.mvc.module
{
  public interface IModule : IBasicCore
  {
      bool isTaskServer { get; set; }

      bool isReconnectTaskServer { get; set; }

      void TakeServer();

      void Init();
  }

}
