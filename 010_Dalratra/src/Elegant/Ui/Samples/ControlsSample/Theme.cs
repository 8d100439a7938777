/*
 * Holds a theme's name, an attached image and a string value; the name and image are fixed by the
 * constructor, while the value can also be changed later.
 */
using System.Drawing;

namespace Elegant.Ui.Samples.ControlsSample {
    public class Theme {
        private string _Value = string.Empty; // Значение
        private string _Name = string.Empty; // Название
        private Image _image; // Прилагаемое изображение

        public Theme(string name, string Vlu, Image image) {
            _image = image;
            _Name = name;
            _Value = Vlu;
        }
        /// <summary>
        /// Without a value argument, Value stays string.Empty until it is assigned through the
        /// setter.
        /// </summary>
        public Theme(string name, Image image) {
            _image = image;
            _Name = name;
        }

        /// <summary>
        /// Получает или задает значение.
        /// </summary>
        public string Value {
            get {
                return _Value;
            }
            set {
                _Value = value;
            }
        }

        public string Name {
            get {
                return _Name;
            }
        }

        public Image Image {
            get {
                return _image;
            }
        }
    }
}
