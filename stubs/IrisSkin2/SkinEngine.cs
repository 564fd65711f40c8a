// Stand-in for the IrisSkin2 skin engine, a third-party commercial renderer that no registry
// serves here. It draws nothing: it keeps the skin file it is given and, for the whole process,
// the forms added to it, with just the members that Com.TalreFen.FormSkin calls by reflection.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Sunisoft.IrisSkin
{
    public class SkinEngine
    {
        private static readonly List<Form> m_Forms = new List<Form>();

        public string SkinFile { get; set; }

        public bool SkinAllForm { get; set; }

        public void AddForm(Form form)
        {
            lock (m_Forms)
            {
                if (!m_Forms.Contains(form)) m_Forms.Add(form);
            }
        }

        public void RemoveForm(Form form, bool removeFromChild)
        {
            lock (m_Forms)
            {
                m_Forms.Remove(form);
            }
        }
    }
}
