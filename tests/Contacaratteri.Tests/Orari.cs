using System;
using Xunit;
using Zalmevo.Variabili;

namespace Zalmevo.Tests
{
    public class Orari
    {
        [Fact]
        public void OrarioConFuso()
        {
            var o = new Orario(2024, 2, 29, 13, 45, 30, 500, new Orario.FusoOrario(2));
            Assert.True(o.Bisestile);
            Assert.Equal(29, o.GiorniDelMese);
            Assert.Equal(new DateTimeOffset(2024, 2, 29, 13, 45, 30, 500, TimeSpan.FromHours(2)), o.DataFusoOrario);
            Assert.Equal("2024-02-29 13:45:30 +02:00", o.ToString(Orario.FormatoData + " " + Orario.FormatoOrario + " zzz"));
            Assert.True(o.Equals(new DateTimeOffset(2024, 2, 29, 13, 45, 30, 500, TimeSpan.FromHours(2))));
            Assert.False(o.Equals(new Orario(2024, 2, 29, 13, 45, 30, 500)));
            Assert.Equal(DateTimeKind.Utc, new Orario(2024, 1, 1).TipoFusoOrario);

            Assert.Equal("UTC+2", o.Fusoorario.ToString());
            Assert.Equal("+2", o.Fusoorario.UTC);
            Assert.Equal("UTC-5", new Orario.FusoOrario(-5).ToString());
            Assert.Equal("-5", new Orario.FusoOrario(-5).UTC);
            Assert.Equal("+5:30", new Orario.FusoOrario(5, 30).UTC);
            Assert.Equal(new TimeSpan(-3, -30, 0), new Orario.FusoOrario(new TimeSpan(-3, -30, 0)).Differenza);
        }

        [Fact]
        public void OrarioNonValido()
        {
            Assert.Throws<InvalidException>(() => new Orario(2023, 2, 29));
            Assert.Throws<InvalidException>(() => new Orario(2023, 13));
            Assert.Throws<InvalidException>(() => new Orario(2023, 2, 1, 24));
            Assert.Throws<InvalidException>(() => new Orario(2023, 2, 1, 1, 75));
            Assert.Throws<InvalidException>(() => new Orario(2023, 2, 1, 1, 0, 60));
            Assert.Throws<InvalidException>(() => new Orario(2023, 2, 1, 1, 0, -1));
            Assert.Throws<InvalidException>(() => new Orario(2023, 2, 1, 1, 0, 0, 1000));
            Assert.Throws<InvalidException>(() => new Orario(0));
            Assert.Throws<InvalidException>(() => new Orario(10000));
            Assert.Throws<InvalidException>(() => Orario.isBisestile(-5));
            Assert.Throws<InvalidException>(() => new Orario.FusoOrario(15));
            Assert.Throws<InvalidException>(() => new Orario.FusoOrario(1, 60));
            Assert.Equal(new DateTime(2023, 2, 1, 1, 59, 59, DateTimeKind.Utc), new Orario(2023, 2, 1, 1, 59, 59).Data);
            Assert.Equal(new DateTime(2023, 2, 1, 0, 59, 59, DateTimeKind.Utc), new Orario(2023, 2, 1, 1, 59, 59, 0, new Orario.FusoOrario(1)).Data);
            Assert.True(Orario.isBisestile(2000));
            Assert.False(Orario.isBisestile(1900));
        }

        [Fact]
        public void IsOrario()
        {
            Assert.True(Orario.isOrario("2024-03-15", out Orario d));
            Assert.True(d.Equals(new Orario(2024, 3, 15)));
            Assert.False(Orario.isOrario("2024-3-15", out d));
            Assert.Null(d);

            Assert.True(Orario.isOrario("10:20:30", out Orario t));
            Assert.True(t.Equals(new Orario(ora: 10, minuti: 20, secondi: 30)));
            Assert.True(Orario.isOrario("10:20", out t));
            Assert.True(t.Equals(new Orario(ora: 10, minuti: 20)));
            Assert.True(Orario.isOrario("10:20:30.125", out t));
            Assert.Equal(125, t.Millisecondi);

            Assert.True(Orario.isOrario("2024-03-15 10:20:30.125", out d));
            Assert.True(d.Equals(new Orario(2024, 3, 15, 10, 20, 30, 125)));
            Assert.False(Orario.isOrario("2024-02-30 10:20:30.125", out d));
            Assert.False(Orario.isOrario("ieri", out d));
            Assert.False(Orario.isOrario("", out d));
            Assert.False(Orario.isOrario("123456789012345678901", out d));
        }

        [Fact]
        public void CambioFuso()
        {
            Orario tokyo = Orario.setFusoOrario(new Orario(2024, 1, 1, 12), "Asia/Tokyo");
            Assert.Equal(21, tokyo.Ora);
            Assert.Equal(9, tokyo.Fusoorario.Ora);
            Assert.Equal(new DateTimeOffset(2024, 1, 1, 21, 0, 0, TimeSpan.FromHours(9)), tokyo.DataFusoOrario);
            Assert.Equal(19, Orario.setFusoOrario(new Orario(2024, 1, 1, 12, 0, 0, 0, new Orario.FusoOrario(2)), "Asia/Tokyo").Ora);
            Orario roma = Orario.setFusoOrario(new Orario(2024, 7, 1, 12), "Europe/Rome");
            Assert.Equal(14, roma.Ora);
            Assert.Equal(2, roma.Fusoorario.Ora);
            Assert.Equal(21, Orario.setFusoOrario(new DateTime(2024, 1, 1, 12, 0, 0, DateTimeKind.Utc), "Asia/Tokyo").Hour);
            Assert.Equal(-5, new Orario.FusoOrario("America/New_York").Ora);
            Assert.Throws<ArgumentNullException>(() => Orario.setFusoOrario(new Orario(), ""));
        }
    }
}
