// Opens a page in the dialog; its form posts with fetch: 204 closes it and calls saved, a refusal shows the messages.
async function openModal(url, saved) {
    const dialog = document.getElementById('modal');
    dialog.innerHTML = await (await fetch(url)).text();
    dialog.showModal();
    dialog.querySelector('form').onsubmit = async event => {
        event.preventDefault();
        const response = await fetch(event.target.action, { method: 'post', body: new FormData(event.target) });
        if (response.ok) {
            dialog.close();
            saved();
            return;
        }
        const errors = await response.json();
        for (const name in errors) {
            dialog.querySelector(`[data-valmsg-for="${name}"]`).textContent = errors[name].join(' ');
        }
    };
}

function modalButton(text, url, saved) {
    const button = document.createElement('button');
    button.textContent = text;
    button.onclick = () => openModal(url, saved);
    return button;
}

// Fills the table with a row per item of the list at url; row gives its cells.
async function fillTable(table, url, row) {
    const body = document.getElementById(table).tBodies[0];
    body.replaceChildren();
    for (const item of (await (await fetch(url)).json()).items) {
        const tableRow = body.insertRow();
        row(item).forEach(cell => tableRow.insertCell().append(cell));
    }
}
