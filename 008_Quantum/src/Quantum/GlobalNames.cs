// The names under which files of other versions reach the same classes: each alias points a
// simple name at the one class that plays its role.
global using ConfigData = Quantum.Core.ServerSettings;
global using GameClient = KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN;
global using ClientPacket = OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM;
global using ServerPacket = DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH;
global using OutgoingPacket = DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH;
global using CPJPANENBFHIPDMFOADCKDKBDFOPMCBGJFDJ = Quantum.Communication.ClientRevision;
global using ServerPacketHeader = DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN;
global using CMCAFLPHCMHIEPLOFGHFHCFBNJENHHJAMIPI = Quantum.Communication.Connections.ConnectionListener;
global using MALGBAJHOCKGCDMKFJOFEHHDGFNENGHDMNAG = Quantum.Communication.Connections.ListenerFlag;
global using FJGMDCGEDHDOJIGFLCCMDBGMGKFNJANHGNEP = Quantum.Communication.Connections.ConnectionAttempt.AttemptState;
global using DatabaseManager = LMPBDMIEHLBKNBPECNAOJPGKAOCONAOGEMOB.DCJPNNANNBMJHGOHDKCDBJEKAMNMDAMGGLEO;
