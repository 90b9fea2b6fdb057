namespace ErpWeb.Services.Models;

public partial class ChatBotClient
{
}
