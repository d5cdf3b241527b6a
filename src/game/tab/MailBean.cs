/*
 * MailBean has an int numb and an int id as separate fields, four strings, and an items list of
 * MailItemsBean entries, each an int id with an int count. items is null until assigned.
 */
using System.Collections.Generic;
using LitJson;
using Newtonsoft.Json;
using UnityEngine;

namespace game.tab
{
    /// <summary>
    /// mail.tab 表的Bean类
    /// </summary>
    public class MailBean
    {
        public int numb;
        public int id;
        public string name;
        /// <summary>
        /// gender is a plain string, not an enum or an int.
        /// </summary>
        public string gender;
        public string sender;
        public List<MailItemsBean> items;
    }

    /// <summary>
    /// /////////////////////MailBean items[MailItemsBean]///////////////////////
    /// </summary>
    public class MailItemsBean
    {
        public int id;
        public int count;
    }
}
