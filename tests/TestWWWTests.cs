/*
 * Checks that a coroutine yielding a TestWWW's WWW object is held until setResponse is called,
 * that the code and reason come back as a STATUS header, and that setResponse throws once bytes
 * and error are both set.
 */
using System;
using System.Collections;
using System.Text;
using UnityEngine.Cloud.Analytics;
using Xunit;

namespace Analytics.Tests
{
    public class TestWWWTests
    {
        private TestWWW m_WWW = new TestWWW();
        private string m_Body;

        private IEnumerator Fetch()
        {
            yield return m_WWW.WWW;
            m_Body = Encoding.UTF8.GetString(m_WWW.bytes);
        }

        [Fact]
        public void CoroutineIsHeldUntilTheResponseIsSet()
        {
            TestCoroutineManager manager = new TestCoroutineManager();
            manager.StartCoroutine(Fetch());
            manager.MoveNext();
            // While no response is set, a step reports no progress and the body stays unread.
            Assert.False(manager.MoveNext());
            Assert.Null(m_Body);

            m_WWW.setResponse(404, "Not Found", "missing", "no such page", null);
            manager.MoveNext();

            Assert.Equal("missing", m_Body);
            Assert.Equal("HTTP/1.0 404 Not Found", m_WWW.responseHeaders["STATUS"]);
            Assert.Equal("no such page", m_WWW.error);
        }

        [Fact]
        public void SetResponseThrowsAfterBothBytesAndErrorWereSet()
        {
            m_WWW.setResponse(500, "Internal Server Error", "body", "failed", null);

            // The one-argument overload is expected to throw here.
            Assert.Throws<ApplicationException>(() => m_WWW.setResponse("again"));
        }
    }
}
