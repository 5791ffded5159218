/*
 * Exercises the three serial protocol stacks, N, M and P, first against the BancNorneren device
 * bench and then on frames built in memory. Each live test builds an ICommunication, hands it to a
 * Protocole by ref, opens it, and closes it in a finally block so the shared port is free for the
 * next test. The offline tests build request frames with the Commande classes, check them byte for
 * byte, feed replies or altered frames to the Decode classes, and round-trip values through the
 * Convertion helpers. AvecSomme seals hand-made replies with the 16-bit sum that the N and P
 * decoders check.
 */
using System;
using System.Linq;
using Communications;
using Xunit;
using M = Protocoles.Modbus;
using N = Protocoles.Norneren;
using P = Protocoles.Portable_2007;

namespace Tests.PROTOCOLES
{
    /// <summary>
    /// xUnit builds one BancNorneren for the whole class and passes it to every test instance, so
    /// all tests share the same serial port and TCP port.
    /// </summary>
    public class ProtocolesTests : IClassFixture<BancNorneren>
    {
        private readonly BancNorneren banc;

        public ProtocolesTests(BancNorneren banc) { this.banc = banc; }

        /// <summary>
        /// Writes the 16-bit sum of the other bytes in the last two (Norneren and Portable_2007 replies).
        /// </summary>
        private static byte[] AvecSomme(params byte[] trame)
        {
            // Sum(o => o) adds the bytes as int, so a sum above 255 keeps its high byte. The array
            // must hold at least two bytes, and it is changed in place. Example: 0, 8, 0, 0xB5, 0,
            // 0 sums to 8 + 0xB5 = 0xBD, so the last two bytes become 0x00 and 0xBD.
            int somme = trame.Take(trame.Length - 2).Sum(o => o);
            trame[trame.Length - 2] = (byte)(somme >> 8);
            trame[trame.Length - 1] = (byte)somme;
            return trame;
        }

        [Fact]
        public void Norneren_serie_identifie_puis_ecrit_et_relit_un_registre_16_bits()
        {
            // LectureGenerique is turned off on the serial link for N. The Modbus TCP link below
            // turns it on.
            Serie serie = new Serie(banc.Com, 1000, 1000, 115200, true) { LectureGenerique = false };
            ICommunication lien = serie;
            // The protocol receives the link by ref. It is opened afterwards through the same
            // variable, before any exchange.
            N.Protocole protocole = new N.Protocole(ref lien);
            try
            {
                Assert.True(lien.Ouvrir());
                N.Module.InfosIdentification identification;
                Assert.Equal(N.Module.ResultatsComm.Ok, protocole.LectureIdentification(0, N.Module.Destinations.PC, out identification));
                Assert.Equal("2013 - 03.07.0258", identification.ToString());
                Assert.Equal("TEST", identification.infosSoft);

                // Above 32767: once thrown by Convert.ToInt16.
                Assert.Equal(N.Module.ResultatsComm.Ok, protocole.EcritureRegistre(0, N.Module.Destinations.PC, 1500, N.Module.Formats.Entier_16_bits, (ushort)40000));
                object valeur;
                N.Module.Formats format;
                Assert.Equal(N.Module.ResultatsComm.Ok, protocole.LectureRegistre(0, N.Module.Destinations.PC, 1500, out valeur, out format));
                // valeur is boxed, so the equality holds only when LectureRegistre returns a
                // ushort. A boxed int 40000 would not be equal.
                Assert.Equal((ushort)40000, valeur);
                Assert.Equal(N.Module.Formats.Entier_16_bits, format);

                // The bench answers register 1501 with an error that decodes to
                // Erreur_Registre_Inexistant. The protocol does not throw.
                Assert.Equal(N.Module.ResultatsComm.Erreur_Registre_Inexistant, protocole.LectureRegistre(0, N.Module.Destinations.PC, 1501, out valeur, out format));
                // No device at address 9: the read times out empty.
                Assert.Equal(N.Module.ResultatsComm.Erreur_Inconnue, protocole.LectureIdentification(9, N.Module.Destinations.PC, 300, out identification));
            }
            finally { lien.Fermer(); }
        }

        [Fact]
        public void Norneren_tcp_ecrit_et_relit_un_numero_de_serie()
        {
            ICommunication lien = new TCP("127.0.0.1", banc.PortTcp, 1000, 1000);
            N.Protocole protocole = new N.Protocole(ref lien);
            object valeur;
            N.Module.Formats format;
            // Before Ouvrir the protocol reports Erreur_Communication_Fermer and sends nothing.
            Assert.Equal(N.Module.ResultatsComm.Erreur_Communication_Fermer, protocole.LectureRegistre(0, N.Module.Destinations.PC, 1600, out valeur, out format));
            try
            {
                Assert.True(lien.Ouvrir());
                // The overload with a timeout once sent the serial number as text.
                Assert.Equal(N.Module.ResultatsComm.Ok, protocole.EcritureRegistre(0, N.Module.Destinations.PC, 500, 1600, N.Module.Formats.Num_Serie, "0A 12.05.654367"));
                Assert.Equal(N.Module.ResultatsComm.Ok, protocole.LectureRegistre(0, N.Module.Destinations.PC, 1600, out valeur, out format));
                Assert.Equal("0A 12.05.654367", valeur);
            }
            finally { lien.Fermer(); }
        }

        [Fact]
        public void Modbus_rtu_et_tcp_ecrivent_puis_relisent_des_registres()
        {
            // The same Modbus exchange runs over RTU on the serial port at 19200 and over TCP with
            // LectureGenerique on.
            foreach (ICommunication lien in new ICommunication[] { new Serie(banc.Com, 1000, 1000, 19200, true), new TCP("127.0.0.1", banc.PortTcp, 1000, 1000) { LectureGenerique = true } })
            {
                // A foreach iteration variable cannot be passed by ref, so the link is copied into
                // l for the constructor.
                ICommunication l = lien;
                M.Protocole protocole = new M.Protocole(ref l);
                // The flag passed to EcritureRegistres and LectureRegistres picks TCP or RTU
                // framing, and it must match the link.
                bool modeTcp = lien is TCP;
                try
                {
                    Assert.True(lien.Ouvrir());
                    // This writes two registers, four bytes, from register 20 on slave 1. The last
                    // byte is 1 over TCP and 2 over serial, so a read that returned the data left
                    // by the other pass would fail.
                    Assert.Equal(M.Module.ResultatsComm.Ok, protocole.EcritureRegistres(1, 20, modeTcp, new byte[] { 0x9C, 0x40, 0x12, (byte)(modeTcp ? 1 : 2) }));
                    byte[] valeurs;
                    // Two registers come back as four bytes in register order, equal to the bytes
                    // written.
                    Assert.Equal(M.Module.ResultatsComm.Ok, protocole.LectureRegistres(1, 20, 2, modeTcp, out valeurs));
                    Assert.Equal(new byte[] { 0x9C, 0x40, 0x12, (byte)(modeTcp ? 1 : 2) }, valeurs);
                }
                finally { lien.Fermer(); }
            }
        }

        [Fact]
        public void Sommes_CRC_et_controles_des_reponses()
        {
            // The last two bytes hold the 16-bit sum of the first five: 7 + 0xC0 = 0xC7, giving
            // 0x00 and 0xC7. The second byte is the frame length here, as in every hand-made reply
            // below.
            Assert.Equal(new byte[] { 0, 7, 0, 0xC0, 0, 0, 0xC7 }, N.Commande.TrameLectureIdentification(0, N.Module.Destinations.PC));
            byte[] modbus = M.Commande.TrameLectureRegistres(1, 0, 10, false);
            // Modbus RTU: slave 1, function 3, start 0 and count 10 as big-endian words, then the
            // two CRC bytes.
            Assert.Equal(new byte[] { 1, 3, 0, 0, 0, 0x0A, 0xC5, 0xCD }, modbus);
            Assert.Equal(M.Module.ResultatsComm.Ok, M.Decode.VerifTrame(modbus, false, M.Module.Commandes.Lecture_Registres));
            // Changing the count byte leaves the stored CRC stale, so VerifTrame must report
            // Erreur_CRC16.
            modbus[5] = 0x0B;
            Assert.Equal(M.Module.ResultatsComm.Erreur_CRC16, M.Decode.VerifTrame(modbus, false, M.Module.Commandes.Lecture_Registres));
            // Function 0x83 is function 3 with the exception bit set. Modbus exception code 2 is
            // an illegal data address, and it maps to Erreur_Adresse.
            Assert.Equal(M.Module.ResultatsComm.Erreur_Adresse, M.Decode.VerifTrame(new byte[] { 1, 0x83, 2, 0xC0, 0xF1 }, false, M.Module.Commandes.Lecture_Registres));

            byte[] reponse = AvecSomme(0, 8, 0, 0xB5, 0, 0, 0, 0);
            Assert.Equal(N.Module.ResultatsComm.Ok, N.Decode.DecodeEcritureRegistre(reponse));
            // The status byte is changed without refreshing the sum, so the checksum fails first.
            reponse[5] = 2;
            Assert.Equal(N.Module.ResultatsComm.Erreur_CKSUM, N.Decode.DecodeEcritureRegistre(reponse));
            // AvecSomme fixes the sum inside reponse itself, and the decoder then reads status 2
            // as Erreur_Hors_Range.
            Assert.Equal(N.Module.ResultatsComm.Erreur_Hors_Range, N.Decode.DecodeEcritureRegistre(AvecSomme(reponse)));
            // reponse already carries a valid sum, so a 7-byte copy of it fails on length alone.
            Assert.Equal(N.Module.ResultatsComm.Erreur_Longueur, N.Decode.DecodeEcritureRegistre(reponse.Take(7).ToArray()));
            // A well-summed reply with byte 3 at 0xFF and status 5 decodes as Erreur_Index.
            Assert.Equal(N.Module.ResultatsComm.Erreur_Index, N.Decode.DecodeEcritureRegistre(AvecSomme(0, 8, 0, 0xFF, 0, 5, 0, 0)));
        }

        [Fact]
        public void Conversions_numero_de_serie_entiers_et_dates()
        {
            byte[] octets = new byte[8];
            // The serial number is written into the buffer at offset 0. The buffer has 8 bytes,
            // and the next assertion shows the standalone encoding has that same length.
            Assert.True(N.Convertion.InsertNewNumSerieInTrame("0A 12.05.654367", ref octets, 0));
            Assert.Equal(N.Convertion.NewNumSerieToBytes("0A 12.05.654367"), octets);
            Assert.Equal("0A 12.05.654367", M.Convertion.BytesToNewNumSerie(M.Convertion.NewNumSerieToBytes("0A 12.05.654367")));
            // 40000 is above the Int16 range and still comes back unchanged through the byte pair.
            Assert.Equal(40000, M.Convertion.BytesToInt16(M.Convertion.Int16ToBytes(40000)));
            // Modbus floats: low register first.
            Assert.Equal(new byte[] { 0, 0, 0x41, 0xAC }, M.Convertion.SingleToBytes(21.5f));
            DateTime date = new DateTime(2024, 2, 29, 13, 45, 10);
            // The two flags must match on encode and decode. The same pair is used for Date_Heure
            // in the memory frames below.
            Assert.Equal(date, N.Convertion.BytesToDateTime(N.Convertion.DateTimeToBytes(date, true, true), true, true));
        }

        [Fact]
        public void Norneren_trames_d_ecriture_portent_toutes_les_valeurs()
        {
            N.Module.InfosMesure mesure = new N.Module.InfosMesure(1, 5, N.Module.Unites.C, -20, 80);
            byte[] trame = N.Commande.TrameEcritureListeMesures(0, N.Module.Destinations.PC, N.Module.TypesValeur.Valeur_mesure, new[] { mesure });
            // The minimum and maximum of the single measure are floats at offsets 10 and 14, four
            // bytes each.
            Assert.Equal(-20f, N.Convertion.CalculSingleInTrame(trame, 10));
            Assert.Equal(80f, N.Convertion.CalculSingleInTrame(trame, 14));

            // Memory writes from byte 11: serial numbers take 8 bytes, dates with time 9, times 5.
            trame = N.Commande.TrameEcritureMemoire(0, N.Module.Destinations.PC, N.Module.Formats.Num_Serie, 100, new object[] { "0A 12.05.654367", "0B 01.02.00003" });
            // 11 header bytes plus 2 × 8 serial-number bytes make 27, and two trailing bytes bring
            // the frame to 29.
            Assert.Equal(29, trame.Length);
            Assert.Equal("0A 12.05.654367", N.Convertion.CalculNewNumSerieInTrame(trame, 11));
            // The second serial number starts at 11 + 8 = 19.
            Assert.Equal("0B 01.02.00003", N.Convertion.CalculNewNumSerieInTrame(trame, 19));
            DateTime d1 = new DateTime(2024, 2, 29, 13, 45, 10), d2 = new DateTime(2025, 12, 31, 23, 59, 58);
            trame = N.Commande.TrameEcritureMemoire(0, N.Module.Destinations.PC, N.Module.Formats.Date_Heure, 100, new object[] { d1, d2 });
            // With 9 bytes per date and time, the second value starts at 11 + 9 = 20.
            Assert.Equal(d2, N.Convertion.CalculDateTimeInTrame(trame, 20, true, true));
            trame = N.Commande.TrameEcritureMemoire(0, N.Module.Destinations.PC, N.Module.Formats.Heure, 100, new object[] { d1, d2 });
            // With 5 bytes per time, the second value starts at 11 + 5 = 16. Only its time
            // survives, on the fixed date part that the decoder supplies.
            Assert.Equal(new DateTime(2000, 1, 1, 23, 59, 58), N.Convertion.CalculDateTimeInTrame(trame, 16, false, true));
        }

        [Fact]
        public void Norneren_point_d_ajustage_decode_ses_parametres()
        {
            // 21.5 °C, 2 parameters (1000 Pa, -3 °C), tempo 30.
            byte[] reponse = AvecSomme(0, 27, 0, 0xE4, 0, 1, 2, 0x41, 0xAC, 0, 0, 0x10, 2, 0, 0, 3, 0xE8, 0x39, 0xFF, 0xFF, 0xFF, 0xFD, 0x10, 0, 30, 0, 0);
            float valeur;
            N.Module.Unites unite;
            N.Module.InfosParam[] parametres;
            int tempo;
            // One reply yields the value, the unit, the parameter list and the tempo, and each
            // comes back through out.
            Assert.Equal(N.Module.ResultatsComm.Ok, N.Decode.DecodeLecturePointAjustage(reponse, out valeur, out unite, out parametres, out tempo));
            Assert.Equal(21.5f, valeur);
            Assert.Equal(30, tempo);
            Assert.Equal(new[] { 1000f, -3f }, parametres.Select(p => p.valeur));
            Assert.Equal(new[] { N.Module.Unites.Pa, N.Module.Unites.C }, parametres.Select(p => p.unite).ToArray());
        }

        [Fact]
        public void Portable_2007_decode_les_trames_de_sa_Commande()
        {
            byte[] trame = P.Commande.TrameLectureIdentification(P.Module.Destinations.Sonde_RF);
            // The event args parse the command and the recipient back out of the request frame
            // built just above.
            P.Module.CommandeEnvoyerEventArgs envoi = new P.Module.CommandeEnvoyerEventArgs(trame);
            Assert.Equal(P.Module.Commandes.Identification_produit, envoi.Commande);
            Assert.Equal(P.Module.Destinations.Sonde_RF, envoi.Destinataire);
            // The request frame itself passes the reply checks, so its layout and sum agree with
            // what the decoder expects.
            Assert.Equal(P.Module.ResultatsComm.Ok, new P.Module.ReponseRecuEventArgs(trame).ResultatComm);

            // Spot campaign writes: the device echoes the request.
            Assert.Equal(P.Module.ResultatsComm.Ok, P.Decode.DecodeEcritureEnteteCampagnePonctuelle(P.Commande.TrameEcritureEnteteCampagnePonctuelle(1, new byte[] { 1, 2, 3 })));
            Assert.Equal(P.Module.ResultatsComm.Ok, P.Decode.DecodeEcritureLieuCampagnePonctuelle(P.Commande.TrameEcritureLieuCampagnePonctuelle(1, 300, new byte[] { 4 })));

            // Probe properties: count at byte 3, one type per probe after it.
            P.Module.TypeMesure[] mesures;
            // Byte 3 says two probes follow, typed 3 and 10, which decode as Temperature_TK and
            // Pression_Directe.
            Assert.Equal(P.Module.ResultatsComm.Ok, P.Decode.DecodeLectureProprietesSonde(AvecSomme(0, 8, 0xC1, 2, 3, 10, 0, 0), out mesures));
            Assert.Equal(new[] { P.Module.TypeMesure.Temperature_TK, P.Module.TypeMesure.Pression_Directe }, mesures);
        }
    }
}
