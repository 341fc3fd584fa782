<%@ Page Language="C#" MasterPageFile="~/App/Site.Master" Inherits="HttpDefault.App.ReceptionValidations" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
  <h1>Validaciones de recepción</h1>
  <div id="rules"></div>
  <script type="text/javascript">
    // The rules of the reception validation (Fiscal, AppSettingsDescriptionManager): one check per rule, whose
    // control LoadConfigSec names ctrl_<section>_<key>; SaveConfigSec writes each under its key.
    var reception = {
      section: 'AppSettingsDescriptionManager',
      load: function () {
        site.call('LoadConfigSec', { configName: 'Fiscal', section: reception.section }, function (d) {
          document.getElementById('rules').innerHTML = JSON.parse(d).map(function (i) {
            return '<label><input type="checkbox" id="' + i.Id + '"' + (i.Value == 'true' ? ' checked' : '') + (i.IsReadOnly ? ' disabled' : '') + ' /> ' +
              i.Label + ' ' + (i.LabelDescription || '') + '</label><br />';
          }).join('') + '<button onclick="reception.save(); return false;">Guardar</button>';
        });
      },
      save: function () {
        var items = Array.prototype.map.call(document.querySelectorAll('#rules input'), function (e) {
          return { Id: e.id.substring(('ctrl_' + reception.section + '_').length), Section: reception.section, Value: e.checked ? 'true' : 'false' };
        });
        site.call('SaveConfigSec', { configName: 'Fiscal', jsonSave: JSON.stringify(items), section: reception.section }, function () { alert('Configuración guardada'); });
      }
    };
    site.LoadMenu('Add');
    reception.load();
  </script>
</asp:Content>
