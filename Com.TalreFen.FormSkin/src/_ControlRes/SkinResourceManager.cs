/*
 * Writes the assembly's embedded resources to files in a SkinResource folder under the user's
 * Templates folder. The constructor lists each resource's bytes by name, and OutputResources then
 * gives each item an extension and a path and writes its file. Extensions and paths stay null
 * until OutputResources runs, so callers such as FormSkin look items up only afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Com.TalreFen.FormSkin._Common;

namespace Com.TalreFen.FormSkin._ControlRes
{
    public class SkinResourceManager
    {
        private List<ResoureModel> _resList;
        public List<ResoureModel> ResList
        {
            get { return _resList; }
            set { _resList = value; }
        }

        private string _tempDir;
        public string TempDir
        {
            get { return _tempDir; }
            set { _tempDir = value; }
        }

        public SkinResourceManager()
        {
            _tempDir = string.Format("{0}/{1}", Environment.GetFolderPath(Environment.SpecialFolder.Templates), "SkinResource");
            if (!Directory.Exists(_tempDir))
            {
                Directory.CreateDirectory(_tempDir);
            }
            if (_resList == null)
            {
                _resList = new List<ResoureModel>();
            }
            _resList.Clear();
            _resList.Add(new ResoureModel("IrisSkin2", SkinResource.IrisSkin2));
            _resList.Add(new ResoureModel("SportsCyan", SkinResource.SportsCyan));
        }
        /// <summary>
        /// 检查目录
        /// </summary>
        private void CheckDir()
        {
            if (!Directory.Exists(this.TempDir))
            {
                Directory.CreateDirectory(this.TempDir);
            }
        }
        /// <summary>
        /// 写字节数组到文件
        /// </summary>
        /// <param name="resFileModel">文件模型</param>
        private void WriteResourceToFile(ResoureModel resFileModel, bool recoverOldFiles)
        {
            // With recoverOldFiles false an existing file is kept as it is, whatever its content;
            // otherwise FileMode.Create truncates and rewrites it.
            if (!recoverOldFiles && File.Exists(resFileModel.ModelFilePath)) return;
            byte[] resFileBytes = resFileModel.ModelValue as byte[];
            // A value that is not a byte array, or an empty one, writes nothing, leaving no file
            // for that item.
            if (resFileBytes != null && resFileBytes.Length > 0)
            {
                using (FileStream fileStream = new FileStream(resFileModel.ModelFilePath, FileMode.Create, FileAccess.Write))
                {
                    fileStream.Write(resFileBytes, 0, resFileBytes.Length);
                    fileStream.Flush();
                    fileStream.Close();
                }
            }
        }

        public void OutputResources()
        {
            this.OutputResources(this.TempDir, true);
        }
        public void OutputResources(bool recoverOldFiles)
        {
            this.OutputResources(this.TempDir, recoverOldFiles);
        }
        /// <summary>
        /// 将资源输出到指定文件夹
        /// </summary>
        public void OutputResources(string tempDir, bool recoverOldFiles)
        {
            // Null or empty keeps the current folder; any other value replaces TempDir for later
            // calls.
            if (!string.IsNullOrEmpty(tempDir)) _tempDir = tempDir;
            // Recreates the folder if it was deleted after construction, for example by
            // FormSkin.ClearTempFiles.
            this.CheckDir();
            foreach (ResoureModel item in this._resList)
            {
                // Only IrisSkin2 becomes .dll and any other name .ssk, so SportsCyan is written as
                // SportsCyan.ssk in TempDir.
                item.ModelExtension = (item.ModelName == "IrisSkin2" ? ".dll" : ".ssk");
                item.ModelFilePath = Path.Combine(this.TempDir, item.ModelFullName);
                this.WriteResourceToFile(item, recoverOldFiles);
            }
        }
    }
}
