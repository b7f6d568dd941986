/*
 * Checks the Vietnamese words that CNumberToString puts in Result for number text: integers, comma
 * decimals, irregular word forms, zero groups, leading zeros, malformed input and the digit limit.
 * Each expected word ends with a space.
 */
using Xunit;

namespace NumberToString.Tests {
    public class CNumberToStringTests {
        // Window1's Convert button shows new CNumberToString(txtNumber.Text).Result
        [Fact]
        public void Converts_a_number_to_words() {
            Assert.Equal("một ngàn hai trăm năm mươi ", new CNumberToString("1250").Result);
        }

        [Fact]
        public void Reads_the_decimal_part() {
            // A comma starts the decimal part, and 05 keeps its spoken zero.
            Assert.Equal("mười hai phẩy không năm ", new CNumberToString("12,05").Result);
        }

        [Theory]
        [InlineData("15", "mười lăm ")]
        [InlineData("21", "hai mươi mốt ")]
        [InlineData("105", "một trăm lẻ năm ")]
        public void Fixes_the_words(string text, string words) {
            Assert.Equal(words, new CNumberToString(text).Result);
        }

        [Theory]
        [InlineData("12a")]
        [InlineData("1.2.3")]
        public void Refuses_bad_input(string text) {
            Assert.Equal("chuỗi nhập không đúng!", new CNumberToString(text).Result);
        }

        [Fact]
        public void Refuses_an_empty_box() {
            Assert.Equal("chuỗi nhập không đúng!", new CNumberToString("").Result);
        }

        [Theory]
        [InlineData("1005", "một ngàn không trăm lẻ năm ")]
        [InlineData("1000000", "một triệu ")]
        [InlineData("1000000000", "một tỉ ")]
        public void Drops_only_trailing_empty_groups(string text, string words) {
            Assert.Equal(words, new CNumberToString(text).Result);
        }

        [Theory]
        [InlineData("0,5", "không phẩy năm ")]
        [InlineData("000", "không ")]
        [InlineData("007", "bảy ")]
        public void Keeps_a_lone_zero(string text, string words) {
            Assert.Equal(words, new CNumberToString(text).Result);
        }

        [Fact]
        public void Refuses_more_than_18_digits() {
            // Nineteen digits give a different message from malformed input.
            Assert.Equal("Số quá lớn", new CNumberToString("1234567890123456789").Result);
        }
    }
}
