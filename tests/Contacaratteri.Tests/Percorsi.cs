using System;
using System.Linq;
using Xunit;
using Zalmevo.Percorsi;

namespace Zalmevo.Tests
{
    public class Percorsi
    {
        [Fact]
        public void PercorsoLocale()
        {
            Assert.True(Percorso.isPercorso("/home/u/a.txt", out Percorso p));
            Assert.IsType<Percorso>(p);
            Assert.Equal(new[] { "home", "u" }, p.Cartelle);
            Assert.Equal("a", p.File);
            Assert.Equal("txt", p.Estensione);
            Assert.Equal('/', p.Separatore);
            Assert.Equal("/home/u/a.txt", p.ToString());
            Assert.True(p.Equals("/home/u/a.txt"));
            Assert.False(p.Equals("/home/u/b.txt"));
            p.File = "b";
            Assert.True(p.Equals(new Percorso("/home/u/b.txt")));
            p.Separatore = '\\';
            Assert.Equal(@"C:\home\u\b.txt", p.ToString());
            Assert.Equal(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/", Percorso.Programma.ToString());
            Assert.Contains(new Percorso("/home/u/b.txt"), new System.Collections.Generic.HashSet<Percorso> { p });
        }

        [Fact]
        public void PercorsoConDisco()
        {
            var w = new Percorso(@"D:\dati\archivio.tar.gz");
            Assert.Equal('D', w.Disco);
            Assert.Equal("archivio.tar", w.File);
            Assert.Equal("gz", w.Estensione);
            Assert.Equal(@"D:\dati\archivio.tar.gz", w.ToString());
            Assert.Equal("/", new Percorso("/").ToString());
            Assert.Equal(@"C:\", new Percorso("C:").ToString());
            Assert.Equal("a#b", new Percorso(@"C:\dati\a#b.txt").File);
            Assert.Equal(@"C:\Program Files (x86)\", Percorso.Programmi[1].ToString());
        }

        [Fact]
        public void PercorsoRifiutato()
        {
            Assert.False(Percorso.isPercorso("/a\\b", out Percorso p));
            Assert.Null(p);
            Assert.False(Percorso.isPercorso("/a/b*c/d.txt"));
            Assert.False(Percorso.isPercorso(""));
            Assert.False(Percorso.isPercorso("testo"));
            Assert.Throws<InvalidException>(() => new Percorso("testo"));
            Assert.Throws<InvalidException>(() => new Percorso().Separatore = '|');
        }

        [Fact]
        public void PercorsoDiRete()
        {
            Assert.True(Percorso.isPercorso("http://www.example.com/a/b.html?x=1&y=2", out Percorso p));
            var r = Assert.IsType<PercorsoRete>(p);
            Assert.Equal("www.example.com", r.Indirizzo);
            Assert.Equal(80, r.Porta);
            Assert.Equal(new[] { "a" }, r.Cartelle);
            Assert.Equal("b", r.File);
            Assert.Equal("html", r.Estensione);
            Assert.Equal(new[] { new[] { "x", "1" }, new[] { "y", "2" } }, r.Query);
            Assert.Equal("http://www.example.com/a/b.html?x=1&y=2", r.Uri.ToString());
            Assert.True(r.Equals(new PercorsoRete("http://www.example.com/a/b.html?x=1&y=2")));
            Assert.True(r.Equals("http://www.example.com/a/b.html?x=1&y=2"));
            Assert.False(r.Equals("http://www.example.com/a/c.html"));
            Assert.Equal(new[] { new[] { "x", "1" } }, new PercorsoRete("http://www.example.com/?x=1").Query);

            var u = new PercorsoRete(new Uri("http://utente:segreto@www.example.com:8080/a/b/?q=1#s"));
            Assert.Equal("www.example.com", u.Indirizzo);
            Assert.Equal(8080, u.Porta);
            Assert.Equal("utente", u.Utente);
            Assert.Equal("segreto", u.Password);
            Assert.Equal(new[] { "a", "b" }, u.Cartelle);
            Assert.Equal(new[] { new[] { "q", "1" } }, u.Query);
            Assert.Equal(new[] { new[] { "s" } }, u.Fragments);
            Assert.Equal("http://utente:segreto@www.example.com:8080/a/b/?q=1#s", u.Uri.ToString());
            Assert.Equal(new[] { new[] { "y", "2" } }, new PercorsoRete(new Uri("http://www.example.com/a?x&y=2")).Query);
            var f = new PercorsoRete(new Uri("file:///tmp/a.txt"));
            Assert.Equal(new[] { "tmp" }, f.Cartelle);
            Assert.Equal("a", f.File);
            Assert.Equal("txt", f.Estensione);

            Assert.True(Percorso.isInterno("http://localhost/a/b.txt"));
            Assert.True(Percorso.isInterno("http://127.0.0.1/a"));
            Assert.False(Percorso.isInterno("http://www.example.com/a"));
            Assert.Throws<PhishingAttemptException>(() => new PercorsoRete(new Uri("http://www.evil.com@www.example.com/")));
        }

        [Fact]
        public void PercorsoDiReteFrammenti()
        {
            Assert.True(Percorso.isPercorso("http://www.example.com/a/page.html#top", out Percorso p));
            var r = (PercorsoRete)p;
            Assert.Equal("page", r.File);
            Assert.Equal(new[] { new[] { "top" } }, r.Fragments);
            Assert.Equal("http://www.example.com/a/page.html#top", r.Uri.ToString());

            Assert.True(Percorso.isPercorso("http://www.example.com/a/b.html#x=1&y=2", out p));
            Assert.Equal(new[] { new[] { "x", "1" }, new[] { "y", "2" } }, ((PercorsoRete)p).Fragments);
        }

        [Fact]
        public void PercorsoDiRetePorte()
        {
            var r = new PercorsoRete(new Url("www.example.com"), new[] { "a" }, "f", "txt", "https", 443);
            Assert.Equal("https://www.example.com/a/f.txt", r.Uri.ToString());
            Assert.Equal(21, new PercorsoRete("ftp://files.example.org/pub/f.zip").Porta);
            Assert.Equal(21, PercorsoRete.PorteStandard[Uri.UriSchemeFtp]);
            r.Porta = -1;
            Assert.Equal(443, r.Porta);
            r.Protocollo = Uri.UriSchemeFile;
            Assert.Throws<InvalidException>(() => r.Porta = -1);
            Assert.Throws<InvalidException>(() => new PercorsoRete(new Url("www.example.com"), protocollo: "ssh", porta: -1));
        }

        [Fact]
        public void Indirizzi()
        {
            Assert.True(Url.isUrl("www.example.com", out Url u));
            Assert.Equal(new[] { "example" }, u.Dominio);
            Assert.Equal("com", u.Estensione);
            Assert.Equal("www.example.com", u.ToString());
            Assert.True(u.Equals("Example.com"));
            Assert.False(u.Equals(new Url("www.example.org")));
            Assert.Equal(u.GetHashCode(), new Url("example.com").GetHashCode());
            Assert.Equal("www.example.com", u.Host.Host);
            Assert.Equal("localhost", new Url("127.0.0.1").ToString());
            Assert.False(Url.isUrl("ciao"));
            Assert.False(Url.isUrl("www.example.c"));
            Assert.False(Url.isUrl("192.168.0.1"));
        }

        [Fact]
        public void IndirizziIP()
        {
            Assert.True(IP.IsIP("192.168.1.10", out IP ip));
            Assert.Equal("IPv4", ip.Versione);
            Assert.Equal("Local network", ip.Tipo);
            Assert.Equal("192.168.1.10", ip.ToString());
            Assert.Equal("Local network", new IP("10.1.2.3").Tipo);
            Assert.Equal("Generic IPv4 IP-Adress", new IP(8, 8, 8, 8).Tipo);
            Assert.True(new IP("localhost").Equals(IP.LocalHost));
            Assert.False(IP.IsIP("1.2.3"));
            Assert.False(IP.IsIP("a.b.c.d"));
            Assert.Throws<InvalidException>(() => new IP(300, 1, 1, 1));
            Assert.False(IP.IsIP("192.168.0.300"));
            Assert.True(new IP("192", "168", "1", "10").Equals(ip));
            Assert.Equal(ip.GetHashCode(), new IP(192, 168, 1, 10).GetHashCode());

            Assert.True(IP.IsIP("fe80:0000:0000:0000:0202:b3ff", out IP v6));
            Assert.Equal("IPv6", v6.Versione);
            Assert.True(v6.Equals(new IP(new[] { "fe80", "0000", "0000", "0000", "0202", "b3ff" })));
            Assert.Equal("fe80:0000:0000:0000:0202:b3ff", v6.ToString());
            Assert.False(IP.IsIP("fe80:0000:0000:0000:0202: b3f"));
            Assert.All(IP.getIP(), i => Assert.NotNull(i.Versione));
        }
    }
}
