/*
 * Root of the display-layer tree for a container type T. It stores the root object, one settable
 * property per layer, and a name-to-container dictionary that GetLayerContainer reads.
 */
using System.Collections.Generic;
using System.IO;

namespace com.fentavan.mvc.core
{
	public class BaseRootContainer<T> : IRootContainer<T>
    {
        protected readonly T rootContainer;
        protected Dictionary<string, T> containerDic;

        public T bgLayer { get; set; }
        public T sceneLayer { get; set; }
        public T viewBgLayer { get; set; }
        public T mainLayer { get; set; }
        public T viewBottomLayer { get; set; }
        public T viewLayer { get; set; }
        public T viewTopLayer { get; set; }
        public T mainTopLayer { get; set; }
        public T windowsLayer { get; set; }
        public T tipLayer { get; set; }
        public T topLayer { get; set; }

        protected BaseRootContainer(T rootContainer)
        {
            this.rootContainer = rootContainer;
            containerDic = new Dictionary<string, T>();
            InitContainer();
        }

        public T GetRootContainer()
        {
            return rootContainer;
        }

        /// <summary>
        /// This method is empty and not virtual, yet the base constructor calls it before any
        /// subclass constructor body runs. A subclass must fill containerDic itself for lookups to
        /// succeed.
        /// </summary>
        public void InitContainer()
        {
        }

        /// <summary>
        /// Reads only containerDic, not the layer properties. An unknown name throws
        /// DirectoryNotFoundException rather than returning a default.
        /// </summary>
        public T GetLayerContainer(string layer)
        {
            if (containerDic.ContainsKey(layer))
            {
                return containerDic[layer];
            }

            throw new DirectoryNotFoundException();
        }
    }
}
