/*
 * Default model with overridable Init and Clear hooks that do nothing; isReconnectClear starts as
 * true through its backing field.
 */
using UnityEngine;

namespace com.fentavan.mvc.model
{
	public class BaseModel : IModel
	{
		private bool bed;

        public bool isReconnectClear
        {
            get { return bed; }
            set { bed = value; }
        }
		public BaseModel()
		{
            isReconnectClear = true;
        }

		public virtual void Init()
		{
			
		}

		public virtual void Clear()
        {
			
		}
	}
}
