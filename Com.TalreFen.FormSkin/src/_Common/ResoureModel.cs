/*
 * Holds one named resource: its raw bytes as ModelValue and, once extraction sets them, its
 * extension and file path; ModelFullName joins or splits name and extension.
 */
using System;

namespace Com.TalreFen.FormSkin._Common
{
    public class ResoureModel
    {
        private string _modelName;
        public string ModelName
        {
            get { return _modelName; }
            set { _modelName = value; }
        }

        private object _modelValue;
        public object ModelValue
        {
            get { return _modelValue; }
            set { _modelValue = value; }
        }

        public ResoureModel(string mName, object mValue)
        {
            this._modelName = mName;
            this._modelValue = mValue;
        }

        private string _modelExtension;
        public string ModelExtension
        {
            get { return _modelExtension; }
            set { _modelExtension = value; }
        }
        private string _modelFilePath;

        public string ModelFilePath
        {
            get { return _modelFilePath; }
            set { _modelFilePath = value; }
        }

        public string ModelFullName
        {
            get
            {
                return this.ModelName + this.ModelExtension;
            }
            set
            {
                // Splits at the first dot, which needs text on both sides: "SportsCyan.ssk" gives
                // "SportsCyan" and ".ssk", "a.b.c" gives "a" and ".b.c"; ".ssk", "a." and a name
                // without a dot (index -1) throw.
                int index = value.IndexOf(".");
                if (index <= 0 || index >= (value.Length - 1))
                {
                    throw new Exception(string.Format("文件名 {0} 不合法！", value));
                }
                _modelName = value.Substring(0, index);
                _modelExtension = value.Substring(index);
            }
        }
    }
}
