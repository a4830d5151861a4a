<%@ Page Language="C#" Inherits="Trading_NewsInfo" %>
<input type="hidden" id="MemberId" runat="server" />
<input type="hidden" id="GroupId" runat="server" />
<input type="hidden" id="ClientId" runat="server" />
<input type="hidden" id="Token" runat="server" />
<input type="hidden" id="ISIN" runat="server" />
<input type="hidden" id="MA" runat="server" />
<input type="hidden" id="MktSeg" runat="server" />
<input type="hidden" id="Tkn" runat="server" />
<input type="hidden" id="AssTkn" runat="server" />
<input type="hidden" id="SCRIP" runat="server" />
<script src="<%= strNewsFeederURL %>"></script>
