using System;
using System.Collections.Generic;
using System.Collections;

namespace RWizard
{
    /// <summary>
    /// Container object that represents an R variable
    /// </summary>
    [Serializable]
    public class RFunctionArg
    {
        #region Attributes
        /// <summary>
        /// Name of the argument
        /// </summary>
        public string Name = "";
        /// <summary>
        /// Any object that you wish to store in this RFunctionArg
        /// </summary>
        [NonSerialized]
        public object Tag;
        /// <summary>
        /// English description of Argument, will set the variable owned by _default
        /// If variable for this language is not set, then this will be returned
        /// </summary>
        public string Description
        {
            get
            {
                // A missing key in the Hashtable returns null, and an empty string is returned in
                // that case.
                object Desc = HTDescription["_default"];
                if (Desc == null) return "";
                else return (string)Desc;
            }
            set
            {
                // Description and GetDescription("_default") share one entry. Setting either one
                // overwrites the other.
                HTDescription["_default"] = value; 
            }
        }
        /// <summary>
        /// Adds a new description for the specified language
        /// </summary>
        /// <param name="Language">Language, for example "dk", "no", etc...</param>
        /// <param name="Description">Description</param>
        public void SetDescription(string Language, string Description)
        {
            HTDescription[Language] = Description;
        }
        /// <summary>
        /// Returns a SortedSet of Languages that all argument descriptions for given
        /// variable is defined for.
        /// </summary>
        /// <returns></returns>
        public SortedSet<string> GetLanguages()
        {
            SortedSet<string> Langs = new SortedSet<string>();
            foreach (DictionaryEntry Entry in HTDescription)
            {
                // "_default" is listed too, because it is stored as a key like any language.
                Langs.Add((string)Entry.Key);
            }
            return Langs;
        }
        private Hashtable HTDescription = new Hashtable();
        /// <summary>
        /// Returns variable argument description in a specified language
        /// </summary>
        /// <param name="Language">Language string, for example "de" for Germany</param>
        /// <returns></returns>
        public string GetDescription(string Language)
        {
            object Desc = HTDescription[Language];
            if (Desc == null) return "";
            else return (string)Desc;
        }
        /// <summary>
        /// Default value 
        /// </summary>
        public string DefaultValue = "";

        private string _CurrentValue = "";
        /// <summary>
        /// Set by the user
        /// </summary>
        public string CurrentValue
        {
            get
            {
                // An empty string means no user value has been set. Setting CurrentValue to ""
                // therefore falls back to DefaultValue, and null is returned as null.
                if (_CurrentValue != "")
                {
                    return _CurrentValue;
                }
                else
                {
                    if (DefaultValue != "") return DefaultValue; else return "";
                }
            }
            set
            {
            	_CurrentValue = value;
            }
        }
        #endregion

        /// <summary>
        /// The name is shown wherever the argument is listed, such as in list boxes.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
