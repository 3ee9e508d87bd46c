// Lists the terminal's rail-clamp nodes; New and Edit open in the dialog.
const filter = document.getElementById('filter');
const pages = '/Gantry/Clients/GantryClientRailClampNode/';

function load() {
    fillTable('nodes', '/api/gantry/rail-clamp-nodes?' + new URLSearchParams(new FormData(filter)), node => [
        node.deviceNo, node.node, node.name, node.remark ?? '',
        modalButton(document.getElementById('nodes').dataset.edit, pages + 'EditModal?ClientId=' + node.clientId + '&Id=' + node.id, load)
    ]);
}

document.getElementById('new').onclick = () => openModal(pages + 'CreateModal?ClientId=' + filter.ClientId.value, load);
load();
