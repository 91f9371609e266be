/*
 * Converts key chords such as "Ctrl+Shift+A" between text and a value made of one Keys value plus
 * a set of modifier flags. Parse reads the text form and the static ToString writes it back out,
 * with modifiers in a fixed order. Equality, hashing and the == operator all compare both the key
 * and the modifiers.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace CalteTia.KeyboardIO
{
    public class MyKey
    {
        /// <summary>
        /// Each modifier has its own bit, so combinations OR together; for example, Ctrl|Shift is
        /// 2|4 = 6.
        /// </summary>
        [Flags()]
        public enum Modifiers
        {
            None = 0,
            Alt = 1,
            Ctrl = 1 << 1,
            Shift = 1 << 2,
            Win = 1 << 3
        }

        public Modifiers Mods { get; set; }
        public Keys Key { get; set; }

        public bool TestModifier(Modifiers m)
        {
            // This returns true if any bit of m is set, so passing Ctrl|Alt matches when either
            // one is held.
            return (Mods & m) != 0;
        }

        public MyKey()
        {
            Mods = Modifiers.None;
            Key = Keys.None;
        }

        public MyKey(Keys key)
        {
            this.Key = key;
            this.Mods = Modifiers.None;
        }

        public MyKey(Keys key, Modifiers mods)
        {
            this.Key = key;
            this.Mods = mods;
        }

        public static MyKey Parse(string str)
        {
            MyKey r = new MyKey();
            Keys key;
            // Modifier names are case-sensitive. Any other token is parsed as a Keys value, and a
            // later key token replaces an earlier one.
            foreach (var item in str.Split('+'))
            {
                switch (item)
                {
                    case "Alt":
                        r.Mods |= Modifiers.Alt;
                        break;
                    case "Ctrl":
                        r.Mods |= Modifiers.Ctrl;
                        break;
                    case "Shift":
                        r.Mods |= Modifiers.Shift;
                        break;
                    case "Win":
                        r.Mods |= Modifiers.Win;
                        break;
                    default:
                        // When parsing fails, TryParse sets key to 0, which is Keys.None.
                        Enum.TryParse<Keys>(item, out key);
                        r.Key = key;
                        break;
                }
            }
            return r;
        }

        public static string ToString(MyKey key)
        {
            StringBuilder sb = new StringBuilder();
            // The output order is fixed, so Parse("Shift+Ctrl+A") prints back as "Ctrl+Shift+A".
            if ((key.Mods & Modifiers.Win) != 0) sb.Append("Win+");
            if ((key.Mods & Modifiers.Ctrl) != 0) sb.Append("Ctrl+");
            if ((key.Mods & Modifiers.Alt) != 0) sb.Append("Alt+");
            if ((key.Mods & Modifiers.Shift) != 0) sb.Append("Shift+");
            sb.Append(Enum.GetName(typeof(Keys), key.Key));
            return sb.ToString();
        }

        public override string ToString()
        {
            return ToString(this);
        }

        public override bool Equals(object obj)
        {
            var other = obj as MyKey;
            if (other == null) return false;
            return (other.Key == Key && other.Mods == Mods);
        }

        public override int GetHashCode()
        {
            return ((int)Key * 397) ^ (int)Mods;
        }

        public static bool operator ==(MyKey a, MyKey b)
        {
            // The casts to object keep this from calling itself. Two nulls are equal, and exactly
            // one null is unequal.
            if ((object)a == null || (object)b == null)
                return ((object)a) == ((object)b);
            return (a.Key == b.Key && a.Mods == b.Mods);
        }
        public static bool operator !=(MyKey a, MyKey b) { return !(a == b); }
    }
}
