/*
 * Skins Windows Forms through an engine assembly that is loaded at run time and reached only
 * through reflection. SkinResourceManager first writes the embedded resources to files, and the
 * first extracted .dll is loaded so its engine type can be found by name. A skin file is picked by
 * name, or at random among .ssk files, and handed to a new engine instance. Each apply path
 * extracts lazily while _isOutputResources is false, so the resource list exists before any
 * lookup; the async path reports failures only through FinishSkinDelegate.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using Com.TalreFen.FormSkin._ControlRes;
using Com.TalreFen.FormSkin._Common;

namespace Com.TalreFen.FormSkin
{
    /// <summary>
    /// Matches DoApplySkin, so one instance serves both BeginInvoke on a pool thread and
    /// Control.Invoke back onto the form's thread with the same three arguments.
    /// </summary>
    public delegate void ApplySkinDelegate(Form targetForm, string skinName, bool isAsync);

    public class FormSkin
    {
        /// <summary>
        /// Null until OutputResources runs; until then ModelList, SkinFileList and
        /// SkinEngineAssembly return null.
        /// </summary>
        SkinResourceManager _skinManager = null;
        public SkinResourceManager SkinManager { get { return _skinManager; } set { _skinManager = value; } }
        /// <summary>
        /// Read by DoApplySkin when it marshals itself onto the form's thread, so
        /// ApplySkinToFormAsync assigns it before calling BeginInvoke.
        /// </summary>
        ApplySkinDelegate ApplySkinDele = null;

        /// <summary>
        /// Takes the first resource whose path ends in .dll, ignoring case, and loads it with
        /// Assembly.LoadFile on every get; returns null before extraction or when no .dll is
        /// listed.
        /// </summary>
        public Assembly SkinEngineAssembly
        {
            get
            {
                if (SkinManager == null) return null;
                string selfAsemblyPath = "";
                foreach (ResoureModel item in SkinManager.ResList)
                {
                    if (Path.GetExtension(item.ModelFilePath).ToLower() == ".dll")
                    {
                        selfAsemblyPath = item.ModelFilePath;
                        break;
                    }
                }
                if (!string.IsNullOrEmpty(selfAsemblyPath)) return Assembly.LoadFile(selfAsemblyPath);
                else return null;
            }
        }
        public List<ResoureModel> ModelList
        {
            get { return this._skinManager == null ? null : _skinManager.ResList; }
        }
        /// <summary>
        /// Builds a new list on each get holding only .ssk resources; of the two resources
        /// SkinResourceManager lists, that is just SportsCyan, since IrisSkin2 gets .dll.
        /// </summary>
        public List<ResoureModel> SkinFileList
        {
            get
            {
                if (_skinManager == null) return null;
                List<ResoureModel> list = new List<ResoureModel>();
                foreach (ResoureModel item in this._skinManager.ResList)
                {
                    if (item.ModelExtension.ToLower() == ".ssk")
                    {
                        list.Add(item);
                    }
                }
                return list;
            }
        }
        /// <summary>
        /// Setting this true through IsOutputResources skips extraction in later apply calls, so a
        /// manager must already be assigned.
        /// </summary>
        bool _isOutputResources = false;
        public bool IsOutputResources { get { return this._isOutputResources; } set { _isOutputResources = value; } }
        public FormSkin()
        {
        }
        /// <summary>
        /// 获取类型
        /// </summary>
        private Type GetSkinEngineType()
        {
            if (this.SkinEngineAssembly == null) return null;
            // With throwOnError false a missing type yields null, and DoApplySkin and
            // RemoveFormSkin then do nothing instead of throwing.
            return this.SkinEngineAssembly.GetType("Sunisoft.IrisSkin.SkinEngine", false);
        }
        /// <summary>
        /// 获取指定名称的皮肤文件路径
        /// </summary>
        private string GetSkinPathByName(string skinName)
        {
            // Compares every listed resource, the .dll included, ignoring case; an empty string
            // means no match, which DoApplySkin turns into its not-found exception.
            foreach (ResoureModel item in this.ModelList)
            {
                if (item.ModelName.ToLower() == skinName.ToLower())
                {
                    return item.ModelFilePath;
                }
            }
            return string.Empty;
        }
        private void DoApplySkin(Form targetForm, string skinName, bool isAsync)
        {
            // On the pool thread started by ApplySkinToFormAsync, InvokeRequired is true when the
            // form's handle belongs to another thread, so the call re-enters itself on that
            // thread, where the else branch runs; the synchronous path passes isAsync false and
            // never marshals.
            if (targetForm.InvokeRequired && isAsync)
            {
                targetForm.Invoke(ApplySkinDele, new object[] { targetForm, skinName, isAsync });
            }
            else
            {
                // Extraction happens once per instance, and again after ClearTempFiles; later
                // calls reuse the files already listed.
                if (!this._isOutputResources) this.OutputResources();
                string skinFile = GetSkinPathByName(skinName);
                // Also fails if the temp file was deleted after extraction, e.g. by another
                // instance's ClearTempFiles.
                if (string.IsNullOrEmpty(skinFile) || !File.Exists(skinFile))
                {
                    throw new Exception(string.Format("未找到名为“{0}”的皮肤文件！", skinName));
                }
                Type type = GetSkinEngineType();
                if (type != null)
                {
                    // A new engine instance per call: RemoveForm with true is invoked first, then
                    // SkinFile and SkinAllForm are set, then AddForm.
                    object skidEng = Activator.CreateInstance(type);
                    BindingFlags flags = BindingFlags.Instance | BindingFlags.Public;
                    MethodInfo removeForm = type.GetMethod("RemoveForm", flags);
                    removeForm.Invoke(skidEng, new object[] { targetForm, true });
                    PropertyInfo skinFileProp = type.GetProperty("SkinFile", flags);
                    skinFileProp.SetValue(skidEng, skinFile, null);
                    PropertyInfo skinAllFormProp = type.GetProperty("SkinAllForm", flags);
                    skinAllFormProp.SetValue(skidEng, true, null);
                    MethodInfo addForm = type.GetMethod("AddForm", flags);
                    addForm.Invoke(skidEng, new object[] { targetForm });
                }
            }
        }
        /// <summary>
        /// EndInvoke is required to finish the BeginInvoke call, on the delegate that began it,
        /// which BeginInvoke hands on as the state; an exception from DoApplySkin is rethrown by
        /// EndInvoke and written to the console here, as an uncaught one would end the program.
        /// </summary>
        private void FinishSkinDelegate(IAsyncResult result)
        {
            try
            {
                ((ApplySkinDelegate)result.AsyncState).EndInvoke(result);
            }
            catch (Exception ex)
            {
                // Mono's Control.Invoke wraps DoApplySkin's exception; the base one tells why.
                Console.WriteLine(ex.GetBaseException().Message);
            }
        }
        /// <summary>
        /// 移除窗体皮肤
        /// </summary>
        public void RemoveFormSkin(Form targetForm, bool removeFromChild)
        {
            // Before extraction SkinEngineAssembly is null and nothing happens; otherwise a new
            // engine instance gets RemoveForm and then an empty SkinFile.
            Type skinType = GetSkinEngineType();
            if (skinType != null)
            {
                object skidEng = Activator.CreateInstance(skinType);
                BindingFlags flags = BindingFlags.Instance | BindingFlags.Public;
                MethodInfo removeForm = skinType.GetMethod("RemoveForm", flags);
                removeForm.Invoke(skidEng, new object[] { targetForm, removeFromChild });
                PropertyInfo skinFileProp = skinType.GetProperty("SkinFile", flags);
                skinFileProp.SetValue(skidEng, string.Empty, null);
            }
        }
        /// <summary>
        /// 输出内置皮肤文件到临时目录
        /// </summary>
        public void OutputResources()
        {
            // Replaces any earlier manager and extracts with recoverOldFiles false, so files
            // already in the folder are kept, not rewritten.
            this._skinManager = new SkinResourceManager();
            this._skinManager.OutputResources(false);
            _isOutputResources = true;
        }
        /// <summary>
        /// 使用指定的皮肤（异步）
        /// </summary>
        /// <param name="targetForm">目标窗体</param>
        /// <param name="skinName">皮肤名称,不包含.ssk扩展名</param>
        public void ApplySkinToFormAsync(Form targetForm, string skinName)
        {
            this.ApplySkinDele = new ApplySkinDelegate(DoApplySkin);
            // Returns immediately; a missing skin surfaces only on the console, through
            // FinishSkinDelegate, not to this caller.
            ApplySkinDele.BeginInvoke(targetForm, skinName, true, new AsyncCallback(FinishSkinDelegate), ApplySkinDele);
        }
        /// <summary>
        /// 使用指定的皮肤
        /// </summary>
        /// <param name="targetForm">目标窗体</param>
        /// <param name="skinName">皮肤名称,不包含.ssk扩展名</param>
        public void ApplySkinToForm(Form targetForm, string skinName)
        {
            DoApplySkin(targetForm, skinName, false);
        }
        /// <summary>
        /// 使用随机皮肤
        /// </summary>
        public void ApplyRandomSkinToForm(Form targetForm)
        {
            // Millisecond gives a seed from 0 to 999.
            this.ApplyRandomSkinToForm(targetForm, DateTime.Now.Millisecond);
        }
        /// <summary>
        /// 使用随机皮肤
        /// </summary>
        /// <param name="seed">随机数种子</param>
        public void ApplyRandomSkinToForm(Form targetForm, int seed)
        {
            if (!this._isOutputResources) this.OutputResources();
            Random rand = new Random(seed);
            // The upper bound is exclusive: with one .ssk file Next(0, 1) always returns 0, so
            // SportsCyan is chosen whatever the seed; with none, Next(0, 0) returns 0 and indexing
            // the empty list throws ArgumentOutOfRangeException.
            int index = rand.Next(0, SkinFileList.Count);
            this.ApplySkinToForm(targetForm, SkinFileList[index].ModelName);
        }
        /// <summary>
        /// 使用随机皮肤
        /// </summary>
        public void ApplyRandomSkinToFormAsync(Form targetForm)
        {
            this.ApplyRandomSkinToFormAsync(targetForm, DateTime.Now.Millisecond);
        }
        /// <summary>
        /// 使用随机皮肤
        /// </summary>
        /// <param name="seed">随机数种子</param>
        public void ApplyRandomSkinToFormAsync(Form targetForm, int seed)
        {
            if (!this._isOutputResources) this.OutputResources();
            Random rand = new Random(seed);
            // Same choice as the synchronous overload; each SkinFileList access builds a fresh
            // list with the same content.
            int index = rand.Next(0, SkinFileList.Count);
            this.ApplySkinToFormAsync(targetForm, SkinFileList[index].ModelName);
        }
        /// <summary>
        /// 清除临时文件
        /// </summary>
        public void ClearTempFiles()
        {
            // Without a manager there is no TempDir to delete.
            if (_skinManager != null)
            {
                try
                {
                    // Deletion errors, such as files held open by a loaded engine, are swallowed;
                    // the manager then still reports extracted state.
                    Directory.Delete(_skinManager.TempDir, true);
                    // Reset only after a successful delete, so the next apply call extracts again
                    // into a recreated folder.
                    _isOutputResources = false;
                }
                catch
                {
                }
            }
        }
    }
}
