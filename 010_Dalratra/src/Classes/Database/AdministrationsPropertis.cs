using Dalratra.Forms;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
namespace Dalratra.Classes.Database
{ /// <summary>
    /// بستگی به فرم فراخوان دارد و تغییرات با گروه کاربری مدیر توافق شده داشته باشند که قابل تغییر می باشند بعضی فیلدها
    /// کلاسی که دسترسی های یک گروه به فرم های دریافت داده را مشخص می کند 
    /// </summary>
    public static class AdministrationsPropertis
    {
        private static Properties m_Properties;
        public static Properties Properties
        {
            get
            {
                // The shared Properties instance is created on first access and reused for every
                // later call.
                if (m_Properties == null) m_Properties = new Properties();
                return m_Properties;
            }
        }
        /// <summary>
        /// Forwards to the shared instance, so field-change rules are kept in one place.
        /// </summary>
        public static bool ChangeAllowed(AdministrationsType Tp, string CardGuide, string Fld, object Vlu)
        {
            return Properties.ChangeAllowed(Tp, CardGuide, Fld, Vlu);
        }
    }
}
