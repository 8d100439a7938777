/*
 * Fills Translator's term table with the wording of the help viewer's interface in one call, one
 * row per term ID. Each AddTerm call gives the ID, then the English, Arabic, Turkish, Chinese and
 * French texts in that order, matching the columns Translator creates. Until LoadTerms runs,
 * Translator.Term returns every word unchanged. Each run appends the rows again rather than
 * replacing them.
 */
using System;

namespace Help.Classes
{
    public class TermsLoader
    {
        /// <summary>
        /// Term IDs must match the strings callers translate: form and menu Word values, messages
        /// such as Loading and Help File Not Ready from FrmIndex, and the element names or texts of
        /// the Links XML that FrmIndex turns into tree nodes.
        /// </summary>
        public void LoadTerms()
        {

            // The English text is left empty where the ID is itself the English wording; IDs that
            // are not display text, such as AboutCompany below, carry their own English.
            Translator.AddTerm("Help Center", "", "مركز المساعدة", "Yardım Merkezi", "帮助中心", "Centre d'aide");
            Translator.AddTerm("Tools", "", "ادوات", "Araçlar", "工具", "Outils");
            Translator.AddTerm("Language", "", "اللغة", "Dil", "语言", "La langue");
            Translator.AddTerm("Help", "", "مساعدة", "Yardım", "救命", "Aider");

            Translator.AddTerm("Index", "", "الفهرس", "indeks", "指数", "Indice");
            Translator.AddTerm("Help File Not Ready", "", "ملف المساعدة ليس جاهزا", "Yardım Dosyası Hazır Değil", "帮助文件未就绪", "Fichier d'aide non prêt");
            Translator.AddTerm("AboutCompany", "About Company", "عن الشركة", "Şirket hakkında", "关于公司", "À propos de la société");

            Translator.AddTerm("Our Team", "", "فريقنا", "Bizim takım", "我们的队伍", "Notre équipe");
            Translator.AddTerm("Loading", "", "جاري التحميل", "Yükleniyor", "载入中", "Chargement");

            // Module and topic names; FrmIndex translates tree node labels through the same
            // lookup, so a node whose element name or text equals one of these IDs is shown
            // translated.
            Translator.AddTerm("Indexes", "", "قوائم الثوابت", "Endeksleri", "索引", "Les indices");
            Translator.AddTerm("Database", "", "قاعدة البيانات", "Veri tabanı", "数据库", "Base de données");
            Translator.AddTerm("Reports", "", "التقارير", "Raporlar", "报告", "Rapports");
            Translator.AddTerm("General Ledger", "", "دفتر الاستاذ", "Defteri Kebir", "总帐", "Grand livre général");
            Translator.AddTerm("Trial Balance", "", "ميزان المراجعة", "Mizan", "总帐", "Balance de vérification");
            Translator.AddTerm("Branchs", "Branches", "الفروع", "Defteri Kebir", "分行", "Branches");
            Translator.AddTerm("Entries", "", "السندات", "Girişler", "参赛作品", "Entrées");
            Translator.AddTerm("Projects", "", "المشاريع", "Projeler", "工程", "Des projets");
            Translator.AddTerm("Journal Entry", "", "سند قيد", "Günlük girdisi", "日记帐分录", "Entrée de journal");

            Translator.AddTerm("Backup", "", "النسخ الاحتياطي", "Yedek", "备份", "sauvegarde");
            Translator.AddTerm("Build Database", "", "بناء قاعدة البيانات", "Veritabanı oluştur", "构建数据库", "Build Database");
            Translator.AddTerm("Backup Database", "", "النسخ الاحتياطي لقاعدة البيانات", "Veritabanına Yedekleme", "数据库备份", "Sauvegarde pour base de données");
            Translator.AddTerm("Restore Backup", "", "استعادة نسخة احتياطية", "Dallar", "试算表", "Restaurer la sauvegarde");

            // Accounting is also the root node name that FrmIndex.GetLocation matches, ignoring
            // case, to insert the product name into the page address.
            Translator.AddTerm("Accounting", "", "محاسبة", "Muhasebe", "会计", "Comptabilité");
            Translator.AddTerm("Accounts Cards", "", "بطاقات الحسابات", "Kartlar Hesapları", "帐户卡", "Cartes de Comptes");
            Translator.AddTerm("Agents Cards", "", "بطاقات العملاء", "Ajanlar Kartları", "代理卡", "Agents Cartes");
            Translator.AddTerm("Agents Groups", "", "مجموعات العملاء", "Ajanlar Gruplar", "代理组", "Groupes d'agents");
            Translator.AddTerm("Closing Accounts", "", "الحسابات الختامية", "Kapanış Hesapları", "关闭帐户", "Comptes de clôture");

            // Because Term reads only the first matching row, adding an ID a second time would
            // leave the later texts unused.
            Translator.AddTerm("Relatedtopics", "Related Topics", "مواضيع ذات صلة", "İlgili konular", "相关话题", "Rubriques connexes");
            Translator.AddTerm("FormSearcher", "Search Window", "نافذة البحث", "Arama Penceresi", "搜索窗口", "Fenêtre de recherche");
            Translator.AddTerm("Data Entry Window", "", "نافذة ادخال البيانات", "Veri Giriş Penceresi", "数据输入窗口", "Fenêtre de saisie de données");
            Translator.AddTerm("TransactionController", "Transactions Controller", "مدير العمليات", "İşlem Denetçisi", "交易控制器", "Contrôleur de transactions");
            Translator.AddTerm("Main Form", "Main Window", "النافذة الرئيسية", "Ana pencere", "主窗口", "Fenêtre principale");
            Translator.AddTerm("Managment Form", "", "نافذة الادارة", "Yönetim penceresi", "管理窗口", "Fenêtre de gestion");
        }
    }
}
