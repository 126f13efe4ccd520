/*
 * Checks IniFile against a temporary file. Reading before the file exists gives an empty string.
 * Three writes to a hand-made file then replace a key, add a key to its section and append a new
 * section, leaving the comment, the blank line and [Main] untouched.
 */
using System;
using System.IO;
using wintogo.Utility;
using Xunit;

namespace wintogo.Tests
{
    public class IniFileTests
    {
        [Fact]
        public void Writes_replace_or_add_and_leave_other_lines_while_absent_values_read_empty()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini");
            Assert.Equal("", IniFile.ReadVal("Registration", "email", path));
            File.WriteAllLines(path, new[] {"; saved by hand", "[Registration]", "email=old", "other=keep", "", "[Main]", "Language=en"});
            try
            {
                IniFile.WriteVal("Registration", "email", "new@example.com", path);
                IniFile.WriteVal("Registration", "license", "KEY", path);
                IniFile.WriteVal("Extra", "name", "value", path);

                // license=KEY lands after other=keep and before the blank line, because Find sets
                // sectionEnd after the section's last non-empty line.
                Assert.Equal(new[] {"; saved by hand", "[Registration]", "email=new@example.com", "other=keep", "license=KEY", "", "[Main]", "Language=en", "[Extra]", "name=value"},
                    File.ReadAllLines(path));
                Assert.Equal("KEY", IniFile.ReadVal("Registration", "license", path));
                Assert.Equal("", IniFile.ReadVal("Main", "email", path));
                Assert.Equal("", IniFile.ReadVal("Missing", "email", path));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
