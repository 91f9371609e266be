/*
 * Checks how a key combination is parsed from and written to text such as Ctrl+Shift+M, how two
 * combinations compare, and how modifier flags are tested.
 */
using System.Windows.Forms;
using CalteTia.KeyboardIO;
using Xunit;

namespace Tests
{
    public class MyKeyTests
    {
        const MyKey.Modifiers CtrlShift = MyKey.Modifiers.Ctrl | MyKey.Modifiers.Shift;

        [Fact]
        public void ParseTakesModifiersInAnyOrder()
        {
            // Modifiers may come before or after the key name.
            var key = MyKey.Parse("Shift+M+Ctrl");

            Assert.Equal(Keys.M, key.Key);
            Assert.Equal(CtrlShift, key.Mods);
        }

        [Fact]
        public void ParseOfUnknownKeyNameGivesNone()
        {
            var key = MyKey.Parse("Alt+Nope");

            // An unknown key name gives Keys.None, while the recognised modifiers are kept.
            Assert.Equal(Keys.None, key.Key);
            Assert.Equal(MyKey.Modifiers.Alt, key.Mods);
        }

        [Fact]
        public void ToStringWritesModifiersInFixedOrderAndRoundTrips()
        {
            var all = MyKey.Modifiers.Shift | MyKey.Modifiers.Alt | MyKey.Modifiers.Ctrl | MyKey.Modifiers.Win;
            var key = new MyKey(Keys.F5, all);

            // Modifiers are written in the order Win, Ctrl, Alt, Shift whatever order the flags
            // were combined in, and the text parses back to an equal key.
            Assert.Equal("Win+Ctrl+Alt+Shift+F5", key.ToString());
            Assert.Equal(key, MyKey.Parse(key.ToString()));
        }

        [Fact]
        public void EqualityComparesKeyAndModifiers()
        {
            var a = new MyKey(Keys.M, CtrlShift);
            var b = MyKey.Parse("Ctrl+Shift+M");
            MyKey none = null;

            Assert.True(a == b);
            Assert.False(a != b);
            Assert.True(a.Equals(b));
            Assert.Equal(a.GetHashCode(), b.GetHashCode());
            Assert.True(a != new MyKey(Keys.M, MyKey.Modifiers.Ctrl));
            Assert.True(a != new MyKey(Keys.N, CtrlShift));
            // The operators accept null on either side: a key is not equal to null, while two
            // nulls are equal.
            Assert.False(a == none);
            Assert.False(none == a);
            Assert.True(none == null);
            Assert.False(a.Equals(null));
        }

        [Fact]
        public void TestModifierIsTrueWhenAnyFlagIsSet()
        {
            var key = new MyKey(Keys.M, CtrlShift);

            Assert.True(key.TestModifier(MyKey.Modifiers.Ctrl));
            Assert.True(key.TestModifier(MyKey.Modifiers.Alt | MyKey.Modifiers.Shift));
            Assert.False(key.TestModifier(MyKey.Modifiers.Alt));
            // TestModifier is true if any of the given flags is set; None has no bits, so it tests
            // false here.
            Assert.False(key.TestModifier(MyKey.Modifiers.None));
        }
    }
}
