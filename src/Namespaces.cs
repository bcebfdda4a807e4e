// Namespaces that using lines in src name. Their types were in the hot-update module, and the files
// that name them use none of them; declaring them lets those using lines stand.
namespace Co { }
namespace Com.Game.Config { }
namespace Com.Game.Core { }
namespace Com.Game.Data { }
namespace Com.Game.Define { }
namespace Com.Game.Events { }
namespace Com.Game.Manager { }
namespace Com.Game.Message { }
namespace Com.Game.Module { }
namespace Com.Game.UI { }
namespace Com.Game.Utils { }
namespace game { }
namespace game_server.net_msg { }
namespace Logic { }
namespace Newbie { }
namespace OzClient.Graphics.Renderer { }
namespace OzNet.Utils.Debug { }
namespace OzSDK.Event { }
namespace OzSDK.Log { }
namespace OzSDK.ResPool.Lang { }
namespace OzSDK.UI.Manager { }
namespace OzUtil { }
namespace protogame { }
