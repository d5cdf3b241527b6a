/*
 * Holds the command name that subclasses set in their constructors and GetName returns.
 */
using System;

namespace game
{
    public class BaseCMCmd
    {
        protected String name;

        /// <summary>
        /// 命令的名字
        /// </summary>
        public string GetName()
        {
            return name;
        }
    }
}
